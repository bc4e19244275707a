/*
 * On start, keeps the object across scene loads, stops its particle system if it is playing, and
 * deactivates the object.
 */
using UnityEngine;

public class particle_active_obj_blink_class : MonoBehaviour {
  // Use this for initialization
  void Start() {
    DontDestroyOnLoad(gameObject);
    if(GetComponent<ParticleSystem>().isPlaying) {
      this.GetComponent<ParticleSystem>().Stop();
    }
    this.gameObject.SetActive(false);
  }
}
