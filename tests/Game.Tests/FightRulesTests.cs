/*
 * Tests the joystick's arithmetic and the tutorial panel on bare objects, without loading a scene.
 * Parallel runs are switched off for the assembly because the tests share static state such as
 * JoyStick.instance and Engine's objects.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FightRulesTests
{
    /// <summary>
    /// Builds a stick with radius 100 centred at (50, 50), so a touch offset divided by 100 gives
    /// the stick value.
    /// </summary>
    static JoyStick Stick()
    {
        Engine.Reset();
        JoyStick stick = new GameObject("JoyStick").AddComponent<JoyStick>();
        stick.radius = 100;
        stick.transform.position = new Vector3(50, 50, 0);
        Engine.Frame();
        return stick;
    }

    static void Touch(JoyStick stick, float x, float y)
    {
        stick.OnPointerDown(new PointerEventData { position = new Vector2(50 + x, 50 + y) });
    }

    [Fact]
    public void JoyStickGivesTheOffsetOverTheRadiusWithinOne()
    {
        JoyStick stick = Stick();
        Assert.Same(stick, JoyStick.instance);
        Touch(stick, -40, 0);
        Assert.Equal(-0.4f, stick.Horizontal(), 3);
        // A touch 300 to the right gives 3, which is longer than 1 and so is normalised to 1.
        stick.OnDrag(new PointerEventData { position = new Vector2(350, 50) });
        Assert.Equal(1f, stick.Horizontal(), 3);
        stick.OnPointerUp(new PointerEventData());
        Assert.Equal(0f, stick.Horizontal());
    }

    [Fact]
    public void JoyStickJumpsPastHalfItsRadiusAndOncePerPush()
    {
        JoyStick stick = Stick();
        Touch(stick, 0, 40);
        Assert.False(stick.Vertical());
        // An offset of (30, 80) gives (0.3, 0.8), about 0.85 long, so it is left as it is. Its y
        // passes 0.5 for a jump, and OnGroundReset clears only y.
        Touch(stick, 30, 80);
        Assert.True(stick.Vertical());
        Assert.Equal(0.3f, stick.Horizontal(), 3);
        stick.OnGroundReset();
        Assert.False(stick.Vertical());
        Assert.Equal(0.3f, stick.Horizontal(), 3);
    }

    static TutorialManager Tutorial()
    {
        GameObject g = new GameObject("TutorialManager");
        TutorialManager tutorial = g.AddComponent<TutorialManager>();
        tutorial.tutorialPanel = new GameObject("TutorialPanel");
        Engine.Frame();
        return tutorial;
    }

    [Fact]
    public void TutorialShowsUntilClosedAndOnlyTheFirstTime()
    {
        Engine.Reset();
        TutorialManager tutorial = Tutorial();
        Assert.False(TutorialManager.tutorialCompleted);
        Assert.True(tutorial.tutorialPanel.activeSelf);
        tutorial.closeTutorialBtn();
        Assert.True(TutorialManager.tutorialCompleted);
        Assert.False(tutorial.tutorialPanel.activeSelf);

        // Clearing the static flag doesn't bring the panel back. With no reset in between, a
        // second manager still finds the tutorial done.
        TutorialManager.tutorialCompleted = false;
        tutorial = Tutorial();
        Assert.True(TutorialManager.tutorialCompleted);
        Assert.False(tutorial.tutorialPanel.activeSelf);
    }
}
