using System.Collections;
using UnityEngine;

/// <summary>
/// Counts each fighter's successful hits and ends the fight when one of them is knocked out.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public int playerSuccessfulHits;
    public int enemySuccessfulHits;
    public string knockedOut;

    public void AddSuccessfulHit(string fighter) {
        if (fighter == "player")
            playerSuccessfulHits++;
        else if (fighter == "enemy")
            enemySuccessfulHits++;
    }

    public IEnumerator KO(string fighter) {
        knockedOut = fighter;
        print("KO: " + fighter);
        yield return new WaitForSeconds(3);
        print((fighter == "player" ? "enemy" : "player") + " wins. Successful hits: player "
            + playerSuccessfulHits + ", enemy " + enemySuccessfulHits);
    }
}
