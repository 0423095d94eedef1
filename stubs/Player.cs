// Not a Unity type: the host's side of the stand-in engine, doing what the Unity player does. It
// starts the program, runs frames, feeds touches and tilt, clicks objects and makes prefabs.
using UnityEngine;
using UnityEngine.Advertisements;

namespace StandIn
{
    public static class Player
    {
        /// <summary>
        /// A new start of the program: the scene and every queue empty, time at zero, PlayerPrefs read
        /// back from their file, the screen 1080 x 1920, no social platform and sound on.
        /// </summary>
        public static void Restart()
        {
            World.Clear();
            PlayerPrefs.Load();
            Input.Feed(new Touch[0]);
            Input.acceleration = Vector3.zero;
            Screen.SetResolution(1080, 1920, true);
            Application.loadedLevelName = "";
            Social.Active = null;
            AudioListener.pause = false;
            GUI.skin = null;
            UnityEngine.Random.source = new System.Random(0);
            Advertisement.viewerResult = ShowResult.Finished;
            SIS.DBManager.Reset();
            SIS.IAPManager.Reset();
        }

        /// <summary>
        /// Runs one frame of the given length with the touches on the screen during it.
        /// </summary>
        public static void Frame(float length, params Touch[] touches)
        {
            Input.Feed(touches);
            World.Frame(length);
        }

        /// <summary>
        /// The device's tilt from now on.
        /// </summary>
        public static void Tilt(Vector3 acceleration) { Input.acceleration = acceleration; }

        /// <summary>
        /// A click on a button object: OnMouseDown, then OnMouseUp.
        /// </summary>
        public static void Click(GameObject button)
        {
            button.SendMessage("OnMouseDown", null);
            button.SendMessage("OnMouseUp", null);
        }

        /// <summary>
        /// A template object that stays out of the scene: it gets no messages and is not found, and
        /// Instantiate copies it into the scene. Its children are made the same way.
        /// </summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false); }
    }
}
