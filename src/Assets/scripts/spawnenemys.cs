using UnityEngine;
[System.Serializable]
public class spawnenemys : MonoBehaviour
{
    public Transform[] startpoz;
    public GameObject[] enemys;


    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }
}
