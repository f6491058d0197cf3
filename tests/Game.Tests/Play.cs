/*
 * Test helper that drives the game through Program's text commands. NewGame resets Program, the
 * Social progress and scores and the random seed, so each test starts from the same state; the
 * fight helpers then chain clicks and waits from menu to fight, and the readers report the scene,
 * scripts, sprites and distance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Plays the game as the host example does: its scenes and its commands.
static class Play
{
    public static void NewGame(int seed = 1)
    {
        Program.Start();
        Social.progress.Clear();
        Social.scores.Clear();
        Random.InitState(seed);
    }

    public static bool Do(params string[] commands)
    {
        bool on = true;
        // Only the last command's result is kept, and no commands at all gives true.
        foreach (string c in commands) on = Program.Command(c);
        return on;
    }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }

    public static T Script<T>() where T : Component
    {
        // First on a sequence with no match throws, so T must be on a running object.
        return Engine.objects.Where(g => g.running).Select(g => g.GetComponent<T>()).First(c => c != null);
    }

    public static string Sprite(GameObject g) { return g.GetComponent<UnityEngine.UI.Image>().sprite.name; }

    public static void NormalFight(int fighter, int oponent)
    {
        PlayerPrefs.SetFloat("bestscore", 90);
        Do("click OneVsOneBTN", "click ActivateFighter " + fighter, "click PlayBtn", "click ActivateFighter " + oponent, "click PlayBtn", "click playbtn");
    }

    public static void ArcadeFight(int fighter)
    {
        Do("click ArcadeBtn", "click NextBtn", "click ActivateFighter " + fighter, "click PlayBtn", "click improvedPlayArcadeButton");
    }

    // past the tutorial and both fighters' intro voices
    public static void StartFight() { Do("click closeTutorialBtn", "wait 2.1"); }

    // an idle player, until the AI has won
    public static void Lose()
    {
        // Caps the wait at 1000 half-second steps, about 500 seconds, even if the game never ends.
        for (int i = 0; i < 1000 && !GameManager.gameEnd; i++) Do("wait 0.5");
    }

    /// <summary>
    /// Positive when the AI stands to the right of the player.
    /// </summary>
    public static float Distance { get { return HealthManager.Ai.positionCheck.transform.position.x - HealthManager.Player.positionCheck.transform.position.x; } }
}
