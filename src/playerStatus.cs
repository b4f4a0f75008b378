/*
 * Tracks life and stamina for the fighter on this GameObject. Start finds the sibling components
 * and the LevelManager, sets starting life and stamina from the current level name, and saves that
 * stamina as the regeneration cap. Update refills stamina each frame until death. Damage lowers
 * life, cut to a fifth while Covered is in effect, and at zero sends a "Dead" message that reaches
 * Dead here, which starts the LevelManager KO coroutine. LoseStamina drains stamina and, on
 * overdraw, pauses regeneration for three seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class playerStatus : MonoBehaviour
{
    public GameObject enemy;
    public float life = 100;
    public float stamina = 100;
    /// <summary>
    /// Stamina regained per second, scaled by Time.deltaTime in RegenerateStamina.
    /// </summary>
    public int staminaRecuperationFactor = 10;
    float maxStamina;
    bool isDead;
    /// <summary>
    /// False only during the three-second pause that LoseStamina starts after stamina drops below
    /// zero.
    /// </summary>
    bool canRegenerateStamina = true;
    playerAnimation playerAnimationScript;
    playerCombat playerCombatScript;
    playerMovement playerMovementScript;
    LevelManager levelManagerScript;

    public void Start () {
        playerAnimationScript = (playerAnimation) transform.GetComponent(typeof(playerAnimation));
        playerCombatScript = (playerCombat) transform.GetComponent(typeof(playerCombat));
		playerMovementScript = (playerMovement) transform.GetComponent(typeof(playerMovement));
		// Needs an object tagged "LevelManager" in the scene, because Damage and Dead call its
		// LevelManager component.
		levelManagerScript = (LevelManager) GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));

        // Only a console warning; Start carries on without the enemy.
        if (!enemy)
            print("WARNING: You must set one enemy (the PC character) for this script in the Inspector View!");

		// An unmatched level name keeps the Inspector values of life and stamina. For example,
		// "Level 3" gives 180 life and 170 stamina.
		if(MadLevelManager.MadLevel.currentLevelName == "Level 1") {
			life = 200f;
			stamina = 200f;
		}
		else if (MadLevelManager.MadLevel.currentLevelName == "Level 2") {
			life = 200f;
			stamina = 180f;
		}
		else if (MadLevelManager.MadLevel.currentLevelName == "Level 3") {
			life = 180f;
			stamina = 170f;
		}
		else if (MadLevelManager.MadLevel.currentLevelName == "Level 4") {
			life = 180f;
			stamina = 150f;
		}
		else if (MadLevelManager.MadLevel.currentLevelName == "Level 5") {
			life = 170f;
			stamina = 150f;
		}
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 6")
        {
            life = 170f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 7")
        {
            life = 170f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 8")
        {
            life = 170f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 9")
        {
            life = 170f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 10")
        {
            life = 150f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 11")
        {
            life = 150f;
            stamina = 150f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 12")
        {
            life = 140f;
            stamina = 140f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 13")
        {
            life = 140f;
            stamina = 140f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 14")
        {
            life = 140f;
            stamina = 140f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 15")
        {
            life = 140f;
            stamina = 140f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 16")
        {
            life = 140f;
            stamina = 120f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 17")
        {
            life = 140f;
            stamina = 120f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 18")
        {
            life = 120f;
            stamina = 100f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 19")
        {
            life = 120f;
            stamina = 100f;
        }
        else if (MadLevelManager.MadLevel.currentLevelName == "Level 20")
        {
            life = 100f;
            stamina = 100f;
        }
        // Taken after the level overrides, so on "Level 3" regeneration stops at 170.
        maxStamina = stamina;
    }

    public void Update () {
        if(!isDead)
            RegenerateStamina();
    }

    /// <summary>
    /// Set by Covered and cleared by Uncovered; Damage divides incoming damage by five while it is
    /// true.
    /// </summary>
    bool isCovered;

    public void Damage(float amount) {
        if (isDead)
            return;
        float damage;
        
        // With cover, 30 damage becomes 6. Without cover it stays 30, and only that case counts a
        // successful hit under "enemy".
        if(isCovered) {
            damage = amount / 5;
        }
        else {
            damage = amount;
            levelManagerScript.AddSuccessfulHit("enemy");
        }

        life -= damage;

        if (life <= 0) {
            life = 0;
            // isDead is set before SendMessage, so later Damage calls return at once. SendMessage
            // calls Dead on every component of this GameObject that defines it, this one included.
            isDead = true;
            gameObject.SendMessage("Dead");
        }
    }

    /// <summary>
    /// As an iterator, this only runs through StartCoroutine. With stamina 5 and a cost of 8,
    /// stamina ends at 0 and regeneration stops for 3 seconds. Landing exactly on 0 does not pause
    /// it.
    /// </summary>
    public IEnumerator LoseStamina(float cantidad) {
        stamina -= cantidad;

        if (stamina < 0){
            stamina = 0;
            canRegenerateStamina = false;
            yield return new WaitForSeconds(3);
            canRegenerateStamina = true;
        }
    }

    public void RegenerateStamina() {
        if(canRegenerateStamina){
            // Adds staminaRecuperationFactor per second. At 10 and 60 fps, that is about 0.17 per
            // frame, up to the stamina the fighter started with.
            stamina += (Time.deltaTime * staminaRecuperationFactor);
            stamina = Mathf.Clamp(stamina, 0f, maxStamina);
        }
    }
    
    public void Covered() {
        isCovered = true;
    }

    public void Uncovered() {
        isCovered = false;
    }

    /// <summary>
    /// Runs the KO coroutine on this MonoBehaviour with "player" as its argument.
    /// </summary>
    public void Dead() {
        isDead = true;
        StartCoroutine (levelManagerScript.KO("player"));
    }
    
}
