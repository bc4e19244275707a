/*
 * Empty handlers for scene and mini-map opening and closing; each does nothing.
 */
using UnityEngine;
using UC;

public class move_scene_camera : MonoBehaviour {
  private void OnScene_closed() {
  }

  private void OnScene_opened() {
  }

  private void OnMiniplan_opened() {
  }

  private void OnMiniplan_closed() {
  }
}
