/*
 * Fills parallel static tables of interface labels in three languages and of scene dialog lines
 * with speaker codes. It then copies the chosen language's text into PlayerPrefs under computed
 * keys. Start allocates and fills the tables, records a dialog count per scene, resolves the saved
 * language into AppCount.LanguageSelected and raises AppCount.LanguageChanged. Update waits for
 * that flag, writes the matching strings, saves the selection and clears the flag, so raising the
 * flag again from elsewhere triggers a rewrite on the next frame. Every table is indexed by the
 * same position and has IndexSize as its length.
 */
using UnityEngine;


/// <summary>
/// As a MonoBehaviour it runs only when placed on an active object, and its static tables stay null
/// until its Start has run.
/// </summary>
public class LanguageLoader : MonoBehaviour {
	/// <summary>
	/// Maps a position in USA, Spanish and Portuguese to the number in its "LANG" key, so position
	/// 2 becomes "LANG2". Positions set to 99 (1, 8, 10, 16, 17, 46, 47) all share "LANG99", so
	/// each write replaces the previous one and the label from position 47 is what remains.
	/// </summary>
	public static int[] UN_KEY_COMMONLANG ;
	/// <summary>
	/// Length of every table, set in the Inspector. Start writes positions up to 57, so a value
	/// below 58 throws IndexOutOfRangeException there. Positions past the filled ones keep 0 or
	/// null, and Update's loops still visit them.
	/// </summary>
	public int IndexSize ;
	public static string[] USA ;
	public static string[] Spanish ; 
	public static string[] Portuguese ; 


	/// <summary>
	/// Together with UN_KEY, builds each dialog key as SceneKey + "DialogGet" + UN_KEY; position i
	/// in SceneKey, UN_KEY, Character and USA_Dialogs describes the same dialog line.
	/// </summary>
	public static int[] SceneKey;
	public static int[] UN_KEY ;
	public static int[] CH_TEM ;
	/// <summary>
	/// Speaker code per dialog line, stored under the matching "CharGet" key; the filled positions
	/// hold only 1 or 2.
	/// </summary>
	public static int[] Character ;
	public static string[] USA_Dialogs ;
	public static string[] Spanish_Dialogs;
	public static string[] Portuguese_Dialogs ;
	/// <summary>
	/// One flag per common-label position, set true once Update has written that label. Nothing in
	/// this class sets it back to false when the language changes again.
	/// </summary>
	public static bool[] UpdateLanguageComplete ;




	void Start () {

	

		// The fields are static and shared by every LanguageLoader, so this allocation replaces
		// any tables an earlier instance left behind.
		UpdateLanguageComplete = new bool [IndexSize] ;
		USA = new string[IndexSize];
		Spanish = new string[IndexSize];
		Portuguese = new string[IndexSize];

		UN_KEY = new int[IndexSize];
		Character = new int[IndexSize];
		SceneKey = new int[IndexSize];
		CH_TEM = new int[IndexSize];

		USA_Dialogs = new string[IndexSize];
		Spanish_Dialogs = new string[IndexSize];
		Portuguese_Dialogs = new string[IndexSize];
		UN_KEY_COMMONLANG = new int[IndexSize];
		UN_KEY_COMMONLANG[0]= 0;
		UN_KEY_COMMONLANG[1]= 99;
		UN_KEY_COMMONLANG[2]= 2;
		UN_KEY_COMMONLANG[3]= 3;
		UN_KEY_COMMONLANG[4]= 4;
		UN_KEY_COMMONLANG[5]= 5;
		UN_KEY_COMMONLANG[6]= 6;
		UN_KEY_COMMONLANG[7]= 7;
		UN_KEY_COMMONLANG[8]= 99;
		UN_KEY_COMMONLANG[9]= 9;
		UN_KEY_COMMONLANG[10]= 99;
		UN_KEY_COMMONLANG[11]= 11;
		UN_KEY_COMMONLANG[12]= 12;
		UN_KEY_COMMONLANG[13]= 13;
		UN_KEY_COMMONLANG[14]= 14;
		UN_KEY_COMMONLANG[15]= 15;

		UN_KEY_COMMONLANG[16]= 99;
		UN_KEY_COMMONLANG[17]= 99;
		UN_KEY_COMMONLANG[18]= 18;
		UN_KEY_COMMONLANG[19]= 19;
		UN_KEY_COMMONLANG[20]= 20;
		UN_KEY_COMMONLANG[21]= 21;
		UN_KEY_COMMONLANG[22]= 22;
		UN_KEY_COMMONLANG[23]= 23;
		UN_KEY_COMMONLANG[24]= 24;
		UN_KEY_COMMONLANG[25]= 25;
		UN_KEY_COMMONLANG[26]= 26;

		UN_KEY_COMMONLANG[27]= 27;
		UN_KEY_COMMONLANG[28]= 28;
		UN_KEY_COMMONLANG[29]= 29;
		UN_KEY_COMMONLANG[30]= 30;
		UN_KEY_COMMONLANG[31]= 31;
		UN_KEY_COMMONLANG[32]= 32;
		UN_KEY_COMMONLANG[33]= 33;
		UN_KEY_COMMONLANG[34]= 34;
		UN_KEY_COMMONLANG[35]= 35;
		UN_KEY_COMMONLANG[36]= 36;
		UN_KEY_COMMONLANG[37]= 37;
		UN_KEY_COMMONLANG[38]= 38;
		UN_KEY_COMMONLANG[39]= 39;
		UN_KEY_COMMONLANG[40]= 40;
		UN_KEY_COMMONLANG[41]= 41;
		UN_KEY_COMMONLANG[42]= 42;
		UN_KEY_COMMONLANG[43]= 43;
		UN_KEY_COMMONLANG[44]= 44;
		UN_KEY_COMMONLANG[45]= 45;
		UN_KEY_COMMONLANG[46]= 99;
		UN_KEY_COMMONLANG[47]= 99;
		UN_KEY_COMMONLANG[48]= 48;
		UN_KEY_COMMONLANG[49]= 49;
		UN_KEY_COMMONLANG[50]= 50;
		UN_KEY_COMMONLANG[51]= 51;
		UN_KEY_COMMONLANG[52]= 52;
		UN_KEY_COMMONLANG[53]= 53;
		UN_KEY_COMMONLANG[54]= 54;
		UN_KEY_COMMONLANG[55]= 55;
		UN_KEY_COMMONLANG[56]= 56;
		UN_KEY_COMMONLANG[57]= 57;

				//English
		USA[0]= "Play";
		USA[1]= "Quit";
		USA[2]= "Feedback";
		USA[3]= "Options";
		USA[4]="Next Episode";
		USA[5]="Language";
		USA[6]="Cancel";
		USA[7]="Save";
		USA[8]="Reset";
		USA[9]="Sound";
		USA[10]="Display";
		USA[11]="Touch Sensitivity";
		USA[12]="Music Volume";
		USA[13]="SFX Volume";
		USA[14]="Voice Volume";
		USA[15]="Run in Background";
		USA[16]="Adjust Zoom Sensitivity";
		USA[17]="Analog Controller";
		USA[18]="Light";
		USA[19]="Brightness";
		USA[20]="Contrast" ;
		USA[21]="Select Language";
		USA[22]="Go Back";
		USA[23]="Next Episode";
		USA[24]="Skip";
		USA[25]="Casual";
		USA[26]="Medium";
		USA[27]="Challenging";
		USA[28]="Best Time";
		USA[29]="Best Score";
		USA[30]="Clue Collected";
		USA[31]="Yes";
		USA[32]="No";
		USA[33]="Min";
		USA[34]="Sec";
		USA[35]="Score";
		USA[36]="Time";
		USA[37]="Hint";
		USA[38]="Items Left";
		USA[39]="Clue";
		USA[40]="Pause" ;
		USA[41]="Retry";
		USA[42]="Main Menu";
		USA[43]="Resume";
		USA[44]="Next Level";
		USA[45]="Diary Pages Collected\t";
		USA[46]="Total Time";
		USA[47]="Total Score";
		USA[48]="Best Time";
		USA[49]="Best Score";
		USA[50]="Next";
		USA[51]="Collect all 8 Diary Pages in different scenes to unlock the next episode";
		USA[52]="Mystery Asylum – Chapter 5: Mystery Town coming soon\t";
		USA[53]="Are You Sure You Want To Exit";
		USA[54]="Play";
		USA[55] = "Congratulations";
		USA[56]="Times Up";
		USA[57]="Previous Episode";

		// Spanish and Portuguese use the same positions as USA, so position i labels the same
		// control in each language. A new label needs the same index in all three tables and in
		// UN_KEY_COMMONLANG.
		Spanish[0]= "Jugar";
		Spanish[1]= "Salir";
		Spanish[2]= "Feedback";
		Spanish[3]= "Opciones";
		Spanish[4]="Próximo Episodio";
		Spanish[5]="Idioma";
		Spanish [6]= "Cancelar";
		Spanish [7] = "Guardar";
		Spanish[8]="Reiniciar";
		Spanish[9]="Sonido";
		Spanish[10]="Video";
		Spanish[11]="Sensibilidad";
		Spanish[12]="Volumen Música";
		Spanish[13]="Volumen SFX";
		Spanish[14]="Volumen Voces";
		Spanish[15]="Correr en el Fondo";
		Spanish[16]="Ajustar Sensiblidad del Zoom";
		Spanish[17]="Control Análogo";
		Spanish[18]="Luz";
		Spanish[19]="Brillo";
		Spanish[20]="Contraste";
		Spanish [21]="Seleccionar Idioma";
		Spanish[22]="Volver";
		Spanish[23]="Próximo Episodio";
		Spanish[24]="Saltar";
		Spanish [25] = "Casual";
		Spanish [26] = "Medio";
		Spanish[27]="Desafiante";
		Spanish[28]="Mejor Tiempo";
		Spanish[29]="Mejor Puntaje";
		Spanish[30]="páginas Recogido";
	    Spanish [31] = "Si";
		Spanish[32]="No";
		Spanish[33]="Min";
		Spanish[34]="Sec";
		Spanish[35]="Puntaje";
		Spanish[36]="Tiempo";
		Spanish[37]="Indicio";
		Spanish[38]="Objetos Restantes";
		Spanish[39]="páginas";
		Spanish[40]="Pausa";
		Spanish[41]="Volver a Intentar";
		Spanish[42]="Menu Principal";
		Spanish[43]="Reanudar";
		Spanish[44]="P'roximo Nivel";
		Spanish[45]="páginas Recogido";
		Spanish[46]="Tiempo Total";
		Spanish[47]="Puntaje Total";
		Spanish[48]="Mejor Tiempo";
		Spanish[49]="Mejor Puntaje";
        Spanish [50] = "P'roximo";
        Spanish[51]="Recoger los  carta escondidas  en las diferentes escenas para desbloquear el próximo episódio";
		Spanish[52]="Aventuras asilo – Capítulo 5: Próximamente cidade Misteriosas";
		Spanish[53]="Salida";
		Spanish[54]="Jugar";
		Spanish[55] = "Enhorabuena";
		Spanish [56] = "Se acabó el tiempo";
				Spanish[57]="Anterior Episodio";

		Portuguese[0]="Jogar"; 
		Portuguese[1]="Abandonar";
		Portuguese[2]="Comentarios";
		Portuguese[3]="Opções";
		Portuguese[4]="Próximo Episódio";
		Portuguese[5]="Línguas";
		Portuguese [6] = "Cancelar";
		Portuguese [7] = "Guardar";
		Portuguese [8] = "Reinicializar";
		Portuguese[9]="Som";
		Portuguese[10]="Video";
		Portuguese[11]="Sensibilidade";
		Portuguese[12]="Volumen Música";
		Portuguese[13]="Volumen SFX";
		Portuguese[14]="Volumen Voces";
		Portuguese[15]="Executar em Segundo Plano";
		Portuguese[16]="Ajustar Sensiblidad del Zoom";
		Portuguese[17]="Control Análogo";
		Portuguese[18]="Exposição";
		Portuguese[19]="Brilho";
		Portuguese[20]="Contraste";
		Portuguese[21]="Escolha o Idioma";
		Portuguese[22]="Voltar";
		Portuguese[23]="Próximo Episódio";
		Portuguese[24]="Saltar";
		Portuguese [25] = "Casual";
		Portuguese [26] = "Medio";
		Portuguese[27]="Desafiante";
		Portuguese[28]="Melhor Tempo";
		Portuguese[29]="Melhor Pontuação";
		Portuguese[30]="páginas Colectado";
	    Portuguese [31] = "Sim";
		Portuguese[32]="Ñao";
		Portuguese[33]="Min";
		Portuguese[34]="Sec";
		Portuguese[35]="Pontuação";
		Portuguese[36]="Tempo";
		Portuguese[37]="Sugestão";
		Portuguese[38]="Restantes";
		Portuguese[39]="páginas";
		Portuguese[40]="Pausa";
		Portuguese[41]="Tentar Novamente";
		Portuguese[42]="Menu Principal";
		Portuguese[43]="Reanudar";
		Portuguese[44]="Próximo Nível";
		Portuguese[45]="páginas Recolectado";
		Portuguese[46]="Tempo Total";
		Portuguese[47]="Pontuação Total";
		Portuguese[48]="Melhor Tiempo";
		Portuguese[49]="Melhor Pontuação";
		Portuguese [50] = "Próximo";
		Portuguese[51]="Colete todos os 8 carta escondidas em cenas diferentes para desbloquear o próximo episódio";
		Portuguese[52]="Aventuras asilo – Capítulo 5: Próximamente cidade Misteriosas";
		Portuguese[53]="Saída";
		Portuguese[54]="Jogar";
		 Portuguese [55] = "Parabéns";
		Portuguese [56] = "Tiempo Esgotado";
				Portuguese[57]="Anterior Episódio";

		// All dialog lines of one scene share a scene number and sit in one consecutive run; for
		// example, scene 4 covers positions 13 to 24.
		SceneKey[0]=1; 
		SceneKey[1]=1;
		SceneKey[2]=1;
		SceneKey[3]=11;
		SceneKey[4]=11;
		SceneKey[5]=2;
		SceneKey[6]=12;
		SceneKey[7]=12; 
		SceneKey[8]=12;
		SceneKey[9]=3;
		SceneKey[10]=3;
		SceneKey[11]=13;
		SceneKey[12]=13;
		SceneKey[13]=4;
		SceneKey[14]=4;
		SceneKey[15]=4;
		SceneKey[16]=4;
		SceneKey[17]=4;
		SceneKey[18]=4;
		SceneKey[19]=4;
		SceneKey[20]=4;
		SceneKey[21]=4;
		SceneKey[22]=4;
		SceneKey[23]=4;
		SceneKey[24]=4;
		SceneKey[25]=14;

		SceneKey[26]=5;
		SceneKey[27]=15;
		SceneKey[28]=15;
		SceneKey[29]=15;
		SceneKey[30]=6;
		SceneKey[31]=16;
		SceneKey[32]=16;
		SceneKey[33]=16;
		SceneKey[34]=7;
		SceneKey[35]=7;
		SceneKey[36]=17;
		SceneKey[37]=17;
		SceneKey[38]=17;
		SceneKey[39]=17;
		SceneKey[40]=8;
		SceneKey[41]=8;
		SceneKey[42]=8;
		SceneKey[43]=8;
		SceneKey[44]=8;
		SceneKey[45]=8;
		SceneKey[46]=8;
		SceneKey[47]=8;
		SceneKey[48]=8;
		SceneKey[49]=8;
		SceneKey[50]=8;
		SceneKey[51]=8;
		SceneKey[52]=18;
		SceneKey[53]=18;
		

		// Counts from 0 within each run of equal SceneKey values, so position 13 gives
		// "4DialogGet0" and position 24 gives "4DialogGet11".
		UN_KEY[0]=0;
		UN_KEY[1]=1;
		UN_KEY[2]=2;
		UN_KEY[3]=0;
		UN_KEY[4]=1;
		UN_KEY[5]=0;
		UN_KEY[6]=0;
		UN_KEY[7]=1; 
		UN_KEY[8]=2;
		UN_KEY[9]=0;   
		UN_KEY[10]=1;  
		UN_KEY[11]=0;  
		UN_KEY[12]=1; 
		UN_KEY[13]=0;
		UN_KEY[14]=1;
		UN_KEY[15]=2;
		UN_KEY[16]=3;
		UN_KEY[17]=4;
		UN_KEY[18]=5;
		UN_KEY[19]=6;
		UN_KEY[20]=7;
		UN_KEY[21]=8;
		UN_KEY[22]=9;
		UN_KEY[23]=10;
		UN_KEY[24]=11;
		UN_KEY[25]=0;
		
		UN_KEY[26]=0;
		UN_KEY[27]=0;
		UN_KEY[28]=1;
		UN_KEY[29]=2;
		UN_KEY[30]=0;
		UN_KEY[31]=0;
		UN_KEY[32]=1;
		UN_KEY[33]=2;  
		UN_KEY[34]=0;
		UN_KEY[35]=1; 
		UN_KEY[36]=0; 
		UN_KEY[37]=1; 
		UN_KEY[38]=2;
		UN_KEY[39]=3;
		UN_KEY[40]=0; 
		UN_KEY[41]=1; 
		UN_KEY[42]=2; 
		UN_KEY[43]=3;
		UN_KEY[44]=4;
		UN_KEY[45]=5;
		UN_KEY[46]=6;
		UN_KEY[47]=7;
		UN_KEY[48]=8;
		UN_KEY[49]=9;
		UN_KEY[50]=10;
		UN_KEY[51]=11;
		UN_KEY[52]=0;
		UN_KEY[53]=1;
		UN_KEY[54]=2;
		UN_KEY[55]=3;




		Character[0]=1;
		Character[1]=1;
		Character[2]=1;
		Character[3]=1;
		Character[4]=1;
		Character[5]=1;
		Character[6]=1;
		Character[7]=1;
		Character[8]=1;  
		Character[9]=1;
		Character[10]=1;  
		Character[11]=1;  
		Character[12]=1; 
		Character[13]=1;
		Character[14]=2;
		Character[15]=1;
		Character[16]=2;
		Character[17]=1;
		Character[18]=2;
		Character[19]=2;
		Character[20]=2;
		Character[21]=1;
		Character[22]=2;
		Character[23]=2;
		Character[24]=1;
		Character[25]=1;
		Character[26]=1;
		Character[27]=1;
		Character[28]=1;
		Character[29]=1;
		Character[30]=1;
		Character[31]=1;
		Character[32]=1;
		Character[33]=1;  
		Character[34]=1;
		Character[35]=1; 
		Character[36]=1; 
		Character[37]=1; 
		Character[38]=1;
		Character[39]=1;
		Character[40]=1; 
		Character[41]=2; 
		Character[42]=1; 
		Character[43]=2;
		Character[44]=1;
		Character[45]=1;
		Character[46]=2;
		Character[47]=1;
		Character[48]=2;
		Character[49]=2;
		Character[50]=1;
		Character[51]=1;
		Character[52]=1;
		Character[53]=1;
		




	// English dialog, one line per position. In Update, a language whose own dialog slot is null
	// falls back to the line here.
	USA_Dialogs[0] ="The red cape, the white frock and a basket; looks like someone murdered Red Riding Hood.       "; 
	USA_Dialogs[1] ="Looks like she has been dead for three to four days. Her body has been ravaged by rats. Hard to determine cause of death.       ";
	USA_Dialogs[2] ="I have to take a closer look at the body.       ";
	USA_Dialogs[3] ="Was it the work of a wild animal? Most probably a big bad wolf? Still what made her come all the way here? This is no grandma`s cottage.       ";
	USA_Dialogs[4] ="I have to wait for the autopsy report to get the final answers. For now I will look for more clues around.       ";
	USA_Dialogs[5] ="The pathway around the cottage is strewn with garbage. Hard to find a clue here. Nonetheless I have to keep looking.       ";
	USA_Dialogs[6] ="There has never been a report of a wild animal around here. But these paw prints say otherwise.       ";
	USA_Dialogs[7] ="Evidence say that it was animal attack but the lack of identification on the victim says otherwise.        ";
	USA_Dialogs[8] ="I should go to the station and search the missing person report. Someone must have reported her missing.       ";
	USA_Dialogs[9] ="Hopefully someone reported her missing. As long as we don`t identify the victim, we cannot make headway on the case.        ";
	USA_Dialogs[10] ="The Fairway Theatre and Production Company specializes in organizing plays based on fairytales. I should head over there.       ";
	USA_Dialogs[11] ="Ms. Spark was an actress at the Fairway Theatre and Production Company. That explains the Red Riding Hood Costume.       ";
	USA_Dialogs[12] ="The Fairway Theatre and Production Company specializes in organizing plays based on fairytales. I should head over there.       ";
	USA_Dialogs[13] ="Hello I am detective Ray Bennet. I am looking for Ms. Elizabeth Kiner.       ";
	USA_Dialogs[14] ="Hello detective. I am Elizabeth. Are you here about Elle? Have you found her?       ";
	USA_Dialogs[15] ="Mrs. Kiner we are sorry to inform you that we found your friend`s body at a cottage in the forest.       ";
	USA_Dialogs[16] ="Oh no!! This cannot be happening. Not Elle!!       ";
	USA_Dialogs[17] ="I am very sorry for your loss Mrs. Kiner. When was the last time you saw her alive?       ";
	USA_Dialogs[18] ="Elle used to play Red Riding Hood and she was the hit of the theatre. Everyone loved her.        ";
	USA_Dialogs[19] ="Three days back she left in the middle of rehearsal when she received a text. And did not come back the next morning.        ";
	USA_Dialogs[20] ="I got worried, went to her apartment but there was no answer. Thus I filed a missing person report. I knew it was very unlike to disappear like this.       ";
	USA_Dialogs[21] ="Do you suspect anyone?       ";
	USA_Dialogs[22] ="There was this guy who was stalking her and sending her threatening letters. He once tried to nab her as well on her way home.       ";
	USA_Dialogs[23] ="After that incident, we plastered his picture all over the theatre so that if anyone ever saw him, they`d report him.       ";
	USA_Dialogs[24] ="Hmmmn!!! Thank you for your help Mrs. Kiner.       ";
	USA_Dialogs[25] ="I should head to the station. Will put a BOLO out for him.       ";
	USA_Dialogs[26] ="I will search the criminal database. Might find something on our stalker.       ";
	USA_Dialogs[27] ="His name is George Park, is 35 years old and is a construction worker. He has a history of violent behavior. Was diagnosed with schizophrenia a few years back.        ";
	USA_Dialogs[28] ="But wait, according to the file, he has been in jail for the past two months due to a fight in a bar where he almost killed a man.       ";
	USA_Dialogs[29] ="It means it wasn`t him who murdered Ms. Spark. I should go see the autopsy report. I might find something new in there.       ";
	USA_Dialogs[30] ="This case is a puzzler. There has been no lead so far. Hopefully the autopsy report will provide us with a way forward.       ";
	USA_Dialogs[31] ="Also the claw marks on her were made with something made of metal. Synthetic hair was also found on her body, probably from the costume the murderer was wearing.       ";
	USA_Dialogs[32] ="High traces of Rohypnol was found in her system as well. The murderer drugged her so that it would be easier for him to move her.       ";
	USA_Dialogs[33] ="I should go check out her apartment. Might find something useful there.       ";
	USA_Dialogs[34] ="Oh wow!! She really took this character business seriously. Even her bedroom is decked in red and white.       ";
	USA_Dialogs[35] ="I do not need to guess who her favorite fairytale character is. Let`s see what I can find here.       ";
	USA_Dialogs[36] ="These last few entries are a bit different. According to it, she caught Mr. Frank Kiner, the theater owner with an extra on the play.       ";
	USA_Dialogs[37] ="She would have let it go, only Mr. Kiner is also her friend`s Elizabeth`s husband. She wanted to make him pay so she started to blackmail him.       ";
	USA_Dialogs[38] ="She did not want the money, she just wanted to see him suffer.       ";
	USA_Dialogs[39] ="That is a pretty strong motive for murder. I should go talk to Mr. Kiner. Seems like he has a lot of explaining to do.       ";
	USA_Dialogs[40] ="Hello Mrs. Kiner. How are you? I am here to talk to your husband Mr. Kiner.       ";
	USA_Dialogs[41] ="I...I am sorry detective. Frank is not here. Do you have any lead detective?       ";
	USA_Dialogs[42] ="Oh yes!! I wanted to tell you that the stalker had nothing to do with Ms. Spark`s disappearance. He is in jail and has been there since the last two months.       ";
	USA_Dialogs[43] ="So it means someone else is involved in Elle`s murder?       ";
	USA_Dialogs[44] ="Yes and we have reasons to believe it is someone from the theatre.       ";
	USA_Dialogs[45] ="Are you okay Mrs. Kiner? You seem worried. Is everything alright?       ";
	USA_Dialogs[46] ="I wanted to tell you something detective but I wasn`t sure till now. I was hoping the murderer would turn out to be the crazy stalker.       ";
	USA_Dialogs[47] ="What is it Mrs. Kiner?       ";
	USA_Dialogs[48] ="I have an idea who killed Elle. But I need proof before I can make such a huge accusation.       ";
	USA_Dialogs[49] ="I have a show right now. Meet me in my dressing room after the show is over.       ";
	USA_Dialogs[50] ="Mrs. Kiner plays Snow White. I can hardly wait for the show to get over.       ";
	USA_Dialogs[51] ="What happened? Why is she not getting up? Has something happened to her?       ";
	USA_Dialogs[52] ="Whatever Mrs. Kiner knew might have led us to the murderer. But the killer got to her first.       ";
	USA_Dialogs[53] ="I think it is time that I talked with Mr. Frank Kiner.       ";

	// Dialog count per scene number, equal to how many positions carry that SceneKey: scene 4 has
	// 12 (positions 13–24) and scene 17 has 4 (positions 36–39). After Update runs, scene n
	// therefore has keys "nDialogGet0" through count minus one. Changing the dialog tables means
	// changing these counts to match.
	PlayerPrefs.SetInt("GetTotalDialog1",3);
	PlayerPrefs.SetInt("GetTotalDialog2",1);
	PlayerPrefs.SetInt("GetTotalDialog3",2);
	PlayerPrefs.SetInt("GetTotalDialog4",12);
	PlayerPrefs.SetInt("GetTotalDialog5",1);
	PlayerPrefs.SetInt("GetTotalDialog6",1);
	PlayerPrefs.SetInt("GetTotalDialog7",2);
	PlayerPrefs.SetInt("GetTotalDialog8",12);
	PlayerPrefs.SetInt("GetTotalDialog11",2);
	PlayerPrefs.SetInt("GetTotalDialog12",3);
	PlayerPrefs.SetInt("GetTotalDialog13",2);
	PlayerPrefs.SetInt("GetTotalDialog14",1);
	PlayerPrefs.SetInt("GetTotalDialog15",3);
	PlayerPrefs.SetInt("GetTotalDialog16",3);		
	PlayerPrefs.SetInt("GetTotalDialog17",4);
	PlayerPrefs.SetInt("GetTotalDialog18",2);
	


	// PlayerPrefs.GetInt returns 0 for a missing key, so when "GLC" was never set, the language is
	// forced to 1 (the USA tables) and stored.
	if(PlayerPrefs.GetInt("GLC")==0){
		AppCount.LanguageSelected=1;
		PlayerPrefs.SetInt("SelectedLanuuage",1);
	}
	else{
	// A stored 0, or a missing "SelectedLanuuage", also falls back to 1.
	if(PlayerPrefs.GetInt("SelectedLanuuage")==0){
		AppCount.LanguageSelected=1;
		PlayerPrefs.SetInt("SelectedLanuuage",1);
	}
	else{
	// Any other stored value is used as is, even one outside 1 to 3, which Update's switch then
	// skips.
	AppCount.LanguageSelected= PlayerPrefs.GetInt("SelectedLanuuage") ;}

		}
		// Raised on every path so that the first Update after Start writes the strings for the
		// resolved language.
		AppCount.LanguageChanged=true ;
		

	}

/// <summary>
/// Runs every frame but does work only while the flag is set. Unity runs Start before this
/// component's first Update, so the tables are filled by then.
/// </summary>
void Update(){



if(AppCount.LanguageChanged==true ) {
	// Value 1 selects the USA tables, 2 the Spanish and 3 the Portuguese. Any other value writes
	// nothing but still reaches the save and the flag reset below.
	switch(AppCount.LanguageSelected){
	case 1: 
		// Writes each label under "LANG" plus its mapped number; for example, position 5 in
		// English stores "Language" under "LANG5".
		for (int i= 0 ; i < UN_KEY_COMMONLANG.Length ; i++){
		PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG[i].ToString(), USA[i]);
			UpdateLanguageComplete[i]=true ;
		}
		// Bounded by UN_KEY.Length, which equals IndexSize like every other table, so the same
		// position indexes SceneKey, Character and the dialog table.
		for (int i1= 0 ; i1 < UN_KEY.Length ; i1 ++){
			// Position 0, for example, stores the first cottage line under "1DialogGet0", and the
			// next line stores speaker code 1 under "1CharGet0".
			PlayerPrefs.SetString (SceneKey[i1]+"DialogGet"+UN_KEY[i1], USA_Dialogs[i1]);
			PlayerPrefs.SetInt (SceneKey[i1]+"CharGet"+UN_KEY[i1], Character[i1]);

			// Logs each key and speaker code to the Unity console; only the English branch does
			// this.
			print("Key = "+SceneKey[i1]+"DialogGet"+UN_KEY[i1]) ;
			print("Char = "+SceneKey[i1]+"CharGet"+UN_KEY[i1]+" <> Rate = "+Character[i1])   ;
		}
		break ;			
		
	case 2: 
		for (int i= 0 ; i < UN_KEY_COMMONLANG.Length ; i++){
			PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG[i].ToString(),Spanish[i]);	
			UpdateLanguageComplete[i]=true ;
		}
		for (int i1= 0 ; i1 < UN_KEY.Length ; i1 ++){
			PlayerPrefs.SetInt (SceneKey[i1]+"CharGet"+UN_KEY[i1], Character[i1]);	
			// Spanish_Dialogs is only allocated in Start. Unless other code fills it, each slot is
			// null and the ?? operator stores the English line instead.
			PlayerPrefs.SetString (SceneKey[i1]+"DialogGet"+UN_KEY[i1], Spanish_Dialogs[i1] ?? USA_Dialogs[i1]);	
		}
		break ;			
		
	case 3: 
		for (int i= 0 ; i < UN_KEY_COMMONLANG.Length ; i++){
			PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG[i].ToString(),Portuguese[i]);
			UpdateLanguageComplete[i]=true ;
		}
		for (int i1= 0 ; i1 < UN_KEY.Length ; i1 ++){
			PlayerPrefs.SetInt (SceneKey[i1]+"CharGet"+UN_KEY[i1], Character[i1]);	
			// Uses the same fallback as the Spanish branch, so Portuguese keys get the English
			// line wherever Portuguese_Dialogs holds null.
			PlayerPrefs.SetString (SceneKey[i1]+"DialogGet"+UN_KEY[i1], Portuguese_Dialogs[i1] ?? USA_Dialogs[i1]);
			}
		break ;			
		

		}
// Persists the selection, so the next Start reads it back as long as "GLC" is nonzero; otherwise
// Start resets it to 1.
PlayerPrefs.SetInt ("SelectedLanuuage" , AppCount.LanguageSelected) ;
// Cleared after the writes, so the tables are written once per change, and any later raise of the
// flag causes one more pass.
AppCount.LanguageChanged=false ;
}



	}
}
