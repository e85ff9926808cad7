using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace NorreFen.LiteFPSCounter.Examples
{
    public class SimpleSceneSwitcher : MonoBehaviour
    {
        public Text sceneNameText;

        void Start()
        {
            UpdateSceneNameText();
        }

        public void ChangeActiveScene(int buildIndexOffset)
        {
            // With no scenes in build settings, nothing loads, and the modulo below never divides
            // by zero.
            if (SceneManager.sceneCountInBuildSettings < 1)
                return;

            var buildIndex = SceneManager.GetActiveScene().buildIndex;
            buildIndex += buildIndexOffset;

            // Loop to the last scene in scene list when deactivating the first scene (on Arrow-Left)
            // Loop to the first scene in scene list when deactivating the last scene (on Arrow-Right)
            buildIndex += SceneManager.sceneCountInBuildSettings << 10;
            // Adding count times 1024 first keeps the value non-negative before the modulo: with 5
            // scenes, index 0 and offset -1 give 5119 % 5 = 4.
            buildIndex %= SceneManager.sceneCountInBuildSettings;

            buildIndex = Mathf.Clamp(buildIndex, 0, SceneManager.sceneCountInBuildSettings - 1);

            SceneManager.LoadScene(buildIndex);

            UpdateSceneNameText();
        }

        private void UpdateSceneNameText()
        {
            if (!sceneNameText)
                return;

            sceneNameText.text = SceneManager.GetActiveScene().name;
        }
    }
}
