/*
 * Tests the enemy state behaviours that sit on Animator states, driving them with ChangeState and
 * Engine.Step and checking position, state and effects. MakeEnemy builds an Enemy with a child
 * Animator, a hidden dead effect and 10 hit points. It also makes a SoundManager when none exists,
 * since the dead test reads the played voice from it.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    /// <summary>
    /// An Enemy whose child Animator has the states of the first commit's behaviours, each 1 s long.
    /// </summary>
    static Enemy MakeEnemy()
    {
        // SoundManager.self carries over between tests, so one is made only when none exists yet.
        if (!SoundManager.self)
        {
            new GameObject("SoundManager").AddComponent<SoundManager>();
        }
        GameObject body = new GameObject("Body");
        Animator bodyAnimator = body.AddComponent<Animator>();
        bodyAnimator.AddState("Back", 1f);
        bodyAnimator.AddState("Dead", 1f, new DeadNormalEnemy());
        bodyAnimator.AddState("Defense", 1f, new DefenseNormalEnemy());
        bodyAnimator.AddState("Dizziness", 1f, new DizzinessNormalEnemy());
        bodyAnimator.AddState("DizzinessOver", 1f, new DizzinessOverNormalEnemy());
        GameObject deadEffect = new GameObject("DeadEffect");
        deadEffect.SetActive(false);
        return Scene.Add<Enemy>(e =>
        {
            // The Animator is on a child object, so the dizziness test checks that its behaviour
            // still finds this Enemy.
            body.transform.parent = e.transform;
            e.animator = bodyAnimator;
            e.deadEffect = deadEffect;
            e.curHp = 10;
        });
    }

    [Fact]
    public void DeadPlaysTheVoiceSlidesThenShowsTheEffect()
    {
        Enemy enemy = MakeEnemy();
        enemy.deadAC = new AudioClip();
        // A force of -10 in z moves the enemy to z -5 after 0.5 s.
        enemy.AddForce(new Vector3(0, 0, -10));
        enemy.ChangeState(Enemy.StateType.Dead);
        Assert.Same(enemy.deadAC, SoundManager.self.speakAS.clip);
        Assert.True(SoundManager.self.speakAS.isPlaying);

        Engine.Step(0.5f);
        Assert.Equal(-5, enemy.transform.localPosition.z);
        Assert.False(enemy.deadEffect.activeSelf);
        // At 1.1 s the 1 s Dead state is over: the effect is shown and the enemy itself is hidden.
        Engine.Step(0.6f);
        Assert.True(enemy.deadEffect.activeSelf);
        Assert.False(enemy.gameObject.activeSelf);
    }

    [Fact]
    public void DefensePushesAwayStopsAtAWallThenBacksOrDies()
    {
        Enemy enemy = MakeEnemy();
        // Looking right, defense pushes the enemy along -z to -1 within 0.05 s.
        enemy.IsLookRight = true;
        enemy.ChangeState(Enemy.StateType.Defense);
        Engine.Step(0.05f);
        Assert.Equal(-1, enemy.transform.localPosition.z, 3);
        // After touching a wall and 0.04 s more, z must still be -1.
        enemy.isCollideWall = true;
        Engine.Step(0.05f);
        enemy.isCollideWall = false;
        Engine.Step(0.04f);
        Assert.Equal(-1, enemy.transform.localPosition.z, 3);
        // With hit points left, the end of the 1 s state leads to Back.
        Engine.Step(1f);
        Assert.Equal(Enemy.StateType.Back, enemy.curStateType);

        enemy.IsLookRight = false;
        // Looking left with no hit points, z stays 0 and the state ends in Dead instead of Back.
        enemy.curHp = 0;
        enemy.ChangeState(Enemy.StateType.Defense);
        Engine.Step(0.05f);
        Assert.Equal(0, enemy.transform.localPosition.z, 3);
        Engine.Step(1f);
        Assert.Equal(Enemy.StateType.Dead, enemy.curStateType);
    }

    [Fact]
    public void DizzinessFindsItsEnemyAndDizzinessOverTurnsItBack()
    {
        Enemy enemy = MakeEnemy();
        DizzinessNormalEnemy dizziness = new DizzinessNormalEnemy();
        // Playing a state that carries this behaviour must set its private target field to the
        // enemy.
        enemy.animator.AddState("Stunned", 1f, dizziness);
        enemy.animator.Play("Stunned");
        Assert.Same(enemy, typeof(DizzinessNormalEnemy).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dizziness));

        enemy.ChangeState(Enemy.StateType.DizzinessOver);
        // DizzinessOver lasts 1 s, so at 0.5 s the state is unchanged and at 1.1 s it has turned
        // to Back.
        Engine.Step(0.5f);
        Assert.Equal(Enemy.StateType.DizzinessOver, enemy.curStateType);
        Engine.Step(0.6f);
        Assert.Equal(Enemy.StateType.Back, enemy.curStateType);
    }
}
