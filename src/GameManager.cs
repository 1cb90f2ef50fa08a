using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager instance;

    // Indexed by rim, so the four wheel arrays and wheelMaterial keep the same length and order.
    public Mesh[] wheelFL;
    public Mesh[] wheelFR;
    public Mesh[] wheelRL;
    public Mesh[] wheelRR;
    public Material[] wheelMaterial;

    void Awake()
    {
        instance = this;
    }
}
