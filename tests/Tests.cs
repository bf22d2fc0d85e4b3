/*
 * Runs each job through Example.Play and compares the comma-joined values its See calls recorded.
 */
using Xunit;

public class Jobs
{
    /// <summary>
    /// Values show in ToString form: tuples in parentheses, and an empty string as nothing between
    /// two commas.
    /// </summary>
    [Theory]
    [InlineData("Menu", "False, True")]
    [InlineData("Fading", "0, 1")]
    [InlineData("SceneChange", "Lecon, 0")]
    [InlineData("Clock", "o")]
    [InlineData("Dragging", "(False, False, Vector3 { x = 4, y = 3, z = 0 }), (True, True)")]
    [InlineData("Lesson", "(Nombre d'erreurs:1, 0), (True, True), True, False, , confeti, False, True, Nombre d'erreurs:1")]
    [InlineData("Quiz", "(img2B, True, False), (img1B img2B, True, False), (img1C img2B, False, True), (img1C img2C fin, False, True)")]
    [InlineData("Quit", "True")]
    public void JobDoesWhatItsScriptSays(string job, string seen) => Assert.Equal(seen, Example.Play(job));
}
