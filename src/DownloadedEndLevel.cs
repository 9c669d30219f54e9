/*
 * Ends a downloaded level when an object tagged Player enters this trigger. It plays the end
 * animation, chooses which level entry to report, builds the level-complete canvas from Resources
 * and runs its EndDownloadedLevelEnum coroutine on this behaviour. Practice runs pass fixed zero
 * rewards, while normal runs pass the earned values and key flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class DownloadedEndLevel : MonoBehaviour
{

    [SerializeField]
    private Animation endAnim;

    void OnTriggerEnter2D(Collider2D c)
    {
        
        if (c.tag == "Player")
        {
            endAnim.Play();

            // The other-user flag chooses between the active downloaded level and the other user's
            // downloaded level.
            ServerManager.ServerLevelEntry levelEntry = !ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag() ? 
                ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevelData() : 
                ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData();
            if (!DashPlayer.inPractice)
            {
                int coinsEarned = 100;
                bool freshCheeseEarned = true;
                // A countLoads of 0 or 1 gives true, and 2 or more gives false.
                bool firstAttack = (TriesCounter.countLoads < 2) ? true : false;

                bool firstKey = false;
                if (DashPlayer.secretKeyBool)
                { firstKey = true; }
                bool demonKey = false;
                if (DashPlayer.secretDemonKeyBool)
                { demonKey = true; }



                GameObject levelCompleteObject = (Resources.Load("DownloadedLevelCompleteCanvas") as GameObject);
                GameObject thisObject = Instantiate(levelCompleteObject, new Vector3(0.26f, 1.79f, 0), transform.rotation);

                // The coroutine is started on this trigger's behaviour, not on the new canvas, so
                // it ends if this object is deactivated or destroyed.
                StartCoroutine(thisObject.transform.GetChild(0).GetComponent<DownloadedLevelCompleteScript>().EndDownloadedLevelEnum(levelEntry, coinsEarned, freshCheeseEarned, false, firstAttack, firstKey, demonKey));
                
            }
            else
            {
                GameObject levelCompleteObject = (Resources.Load("DownloadedLevelCompleteCanvas") as GameObject);
                GameObject thisObject = Instantiate(levelCompleteObject, new Vector3(0.26f, 1.79f, 0), transform.rotation);

                // Practice completion passes zero coins and no cheese, and the fourth argument is
                // true where the normal path passes false.
                StartCoroutine(thisObject.transform.GetChild(0).GetComponent<DownloadedLevelCompleteScript>().EndDownloadedLevelEnum(levelEntry, 0, false, true, false, false, false));
            }
        }
    }
}
