using UnityEngine;

public class LayerCont : MonoBehaviour {

    public string LayerNameSet;
    public int LayerIdSet;

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<TextMesh>().GetComponent<Renderer>().sortingLayerName = LayerNameSet;
        gameObject.GetComponent<TextMesh>().GetComponent<Renderer>().sortingOrder = LayerIdSet;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
