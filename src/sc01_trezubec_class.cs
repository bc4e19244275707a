/*
 * Holds a trezubec's place and type in public fields for other scripts to set and read. Its Start,
 * Update and onScalingPackEnd bodies are empty.
 */
using UnityEngine;

public class sc01_trezubec_class : MonoBehaviour
{
    //номер куда приехал трезубец (1 - 6)
    public int trezubec_place;
    //type of trezub
    public int trezubec_type;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void onScalingPackEnd()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
