/*
 * Applies a chosen body kit to a car model. For each part group it activates only the object at
 * the given index and hides the rest. It then sets all four wheels to the rim index, using the
 * tables held by GameManager.
 */
using UnityEngine;

public class BodyPartController : MonoBehaviour {

    public GameObject[] front;
    public GameObject[] hood;
    public GameObject[] rear;
    public GameObject[] spoiler;

    public MeshFilter FL;
    public MeshFilter FR;
    public MeshFilter RL;
    public MeshFilter RR;

    /// <summary>
    /// An index outside a group's range, such as -1, leaves every object in that group hidden.
    /// rimNum has no such fallback and must be valid for all five GameManager arrays.
    /// </summary>
    public void SetParts(int frontNum, int hoodNum, int rearNum, int spoilerNum, int rimNum)
    {
        // With frontNum 2 and four fronts, front[2] is shown and fronts 0, 1 and 3 are hidden.
        for (int i = 0; i < front.Length; i++)
        {
            if (i == frontNum)
                front[i].SetActive(true);
            else
                front[i].SetActive(false);
        }
        for (int i = 0; i < hood.Length; i++)
        {
            if (i == hoodNum)
                hood[i].SetActive(true);
            else
                hood[i].SetActive(false);
        }
        for (int i = 0; i < rear.Length; i++)
        {
            if (i == rearNum)
                rear[i].SetActive(true);
            else
                rear[i].SetActive(false);
        }
        for (int i = 0; i < spoiler.Length; i++)
        {
            if (i == spoilerNum)
                spoiler[i].SetActive(true);
            else
                spoiler[i].SetActive(false);
        }

        // Each corner reads its own mesh table at the same rimNum, while all four share
        // wheelMaterial[rimNum].
        FL.mesh = GameManager.instance.wheelFL[rimNum];
        FR.mesh = GameManager.instance.wheelFR[rimNum];
        RL.mesh = GameManager.instance.wheelRL[rimNum];
        RR.mesh = GameManager.instance.wheelRR[rimNum];

        // Each wheel object needs a MeshRenderer beside its MeshFilter.
        FL.gameObject.GetComponent<MeshRenderer>().material = GameManager.instance.wheelMaterial[rimNum];
        FR.gameObject.GetComponent<MeshRenderer>().material = GameManager.instance.wheelMaterial[rimNum];
        RL.gameObject.GetComponent<MeshRenderer>().material = GameManager.instance.wheelMaterial[rimNum];
        RR.gameObject.GetComponent<MeshRenderer>().material = GameManager.instance.wheelMaterial[rimNum];
    }
}
