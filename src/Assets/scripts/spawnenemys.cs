[System.Serializable]
public class spawnenemys : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform[] startpoz;
    public UnityEngine.GameObject[] enemys;


    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }
}
