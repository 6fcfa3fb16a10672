using UnityEngine;

public class LightCont : MonoBehaviour {

    public float GammaCorrection;

    public Rect SliderLocation;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        RenderSettings.ambientLight = new Color(GammaCorrection, GammaCorrection, GammaCorrection, 1);
	}

    void OnGUI()
    {
        GammaCorrection = GUI.HorizontalSlider(SliderLocation, GammaCorrection, 0f, 1f);
    }
}
