using UnityEngine;
using Xunit;

// One class, so that xunit runs the tests one at a time: the stand-in's scene and clock are static.
public class PlayerStatusTests
{
    /// <summary>
    /// FindLast returns the LevelManager of the latest Scene.Build, so counts left by earlier
    /// builds are not read.
    /// </summary>
    static LevelManager levelManager {
        get { return (LevelManager) GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager)); }
    }

    [Fact]
    public void ALevelNameSetsLifeAndStaminaOnlyWhenItMatchesExactly() {
        var status = Scene.Build("Level 10");
        Assert.Equal(150f, status.life);
        Assert.Equal(150f, status.stamina);

        // A lowercase name does not match, so the 100 defaults are expected.
        status = Scene.Build("level 3");
        Assert.Equal(100f, status.life);
        Assert.Equal(100f, status.stamina);
    }

    [Fact]
    public void StaminaRegeneratesTenASecondUpToItsStartAndNoneOnceDead() {
        var status = Scene.Build("Level 20");
        status.stamina = 50;
        Scene.Play(status, 1);
        // Precision 0 tolerates the float error of sixty 1/60 frames: 50 + 10 = 60.
        Assert.Equal(60, status.stamina, 0);
        Scene.Play(status, 5);
        Assert.Equal(100f, status.stamina);

        status = Scene.Build("Level 1");
        status.stamina = 150;
        Scene.Play(status, 10);
        // 150 + 10 × 10 would be 250; the assert expects it to stop at 200.
        Assert.Equal(200f, status.stamina);

        status.stamina = 50;
        status.Damage(500);
        Scene.Play(status, 1);
        Assert.Equal(0f, status.life);
        Assert.Equal(50f, status.stamina);
    }

    [Fact]
    public void StaminaLostBelowZeroStopsAtZeroAndRegenerationPausesThreeSeconds() {
        var status = Scene.Build("Level 20");
        status.StartCoroutine(status.LoseStamina(150));
        Assert.Equal(0f, status.stamina);
        Scene.Play(status, 2.9f);
        Assert.Equal(0f, status.stamina);
        Scene.Play(status, 0.2f);
        Assert.True(status.stamina > 0);

        status = Scene.Build("Level 20");
        status.StartCoroutine(status.LoseStamina(100));
        // Losing exactly Level 20's 100 lands on zero without going below it, so no pause is
        // expected.
        Scene.Play(status, 0.1f);
        Assert.True(status.stamina > 0);
    }

    [Fact]
    public void UnguardedBlowsCountAsTheEnemysHitsAndGuardedOnesTakeAFifth() {
        var status = Scene.Build("Level 20");
        status.Damage(20);
        status.Covered();
        status.Damage(20);
        status.Uncovered();
        status.Damage(10);
        // 100 − 20 unguarded − 4 (a fifth of the guarded 20) − 10 = 66; only the two unguarded
        // blows count as enemy hits.
        Assert.Equal(66f, status.life);
        Assert.Equal(2, levelManager.enemySuccessfulHits);
        Assert.Equal(0, levelManager.playerSuccessfulHits);
    }

    [Fact]
    public void TheBlowThatTakesLifeToZeroKnocksThePlayerOutOnce() {
        var status = Scene.Build("Level 20");
        status.Damage(99);
        Assert.Null(levelManager.knockedOut);
        status.Damage(1);
        Assert.Equal(0f, status.life);
        Assert.Equal("player", levelManager.knockedOut);
        status.Damage(10);
        Assert.Equal(2, levelManager.enemySuccessfulHits);
    }
}
