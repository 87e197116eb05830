using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets._2D
{
    // This class is triggered by the player running the level.
    public class Restarter : MonoBehaviour
    {


        /// <summary>
        /// Any object tagged Player restarts the level. Index 0 is the current scene only while a
        /// single scene is loaded.
        /// </summary>
        private void OnTriggerEnter2D(Collider2D other)
        {
            // Check if it's the player triggering this and if so restart the scene.
            if (other.tag == "Player")
            {
                // Reload the scene that is currently loaded.
                SceneManager.LoadScene(SceneManager.GetSceneAt(0).path);
            }
        }
    }
}
