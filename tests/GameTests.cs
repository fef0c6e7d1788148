/*
 * Drives Program's scenes through Program.Play one input line at a time and checks the text line
 * each frame returns, with regular expressions on the scene name, GUI texts, sounds and object
 * positions. Scenes change only at the end of a frame, so a click that loads a scene still shows
 * the old scene's name and the next frame shows the new one. Some tests set the scripts' fields
 * straight on objects found by name, after one frame so that their Start has run. Frame counts
 * follow from Time.deltaTime being 1/60, so 60 frames make one second.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Plays the start's own scenes a frame at a time, as a player types them. The engine's state is
// static, so the tests stay in this one class, which xunit runs one test at a time.
public class GameTests {
  /// <summary>
  /// The last frame's line is kept so a test can check it after Until or a multi-frame Play without
  /// playing another frame.
  /// </summary>
  string line;

  // Plays the same input for a number of frames and returns the last frame's line.
  string Play(string input = "", int frames = 1) {
    for (int i = 0; i < frames; i++) {
      line = Program.Play(input);
    }
    return line;
  }

  // Menu -> Jugar -> tutorial -> Jugar: nivel0 is built at the end of the last frame.
  void Nivel0() {
    Program.Start();
    Play("Jugar");
    Play("Jugar");
  }

  // Plays empty frames until the line matches, for at most 600 frames.
  Match Until(string pattern) {
    Match match;
    // The match is tried before the count, so up to 601 frames are played. A pattern that never
    // matches returns a failed Match, whose groups are empty strings.
    for (int i = 0; !(match = Regex.Match(Play(), pattern)).Success && i < 600; i++) { }
    return match;
  }

  /// <summary>
  /// The objects and their positions are the part of the line after the final separator, so this
  /// leaves out the GUI texts and sounds.
  /// </summary>
  static string Objects(string line) => line.Substring(line.LastIndexOf('|'));

  [Fact]
  public void SplashShowsFor120FramesThenLeaves() {
    Program.Start();
    Assert.Contains("jam(0,0) 1", Play("", 120));
    Assert.DoesNotContain("jam", Play());
  }

  [Fact]
  public void MenuJugarPlaysTheButtonAndLoadsTheTutorial() {
    Program.Start();
    Assert.Contains("(boton)", Play("Jugar"));
    Assert.StartsWith("tutorial", Play());
  }

  [Fact]
  public void MenuSalirPlaysTheButtonAndQuits() {
    Program.Start();
    bool quit = false;
    Application.quitting += () => quit = true;
    Assert.Contains("(boton)", Play("Salir"));
    Assert.True(quit);
  }

  [Fact]
  public void TutorialSiguienteTurnsThePagesThenLoadsTheLevel() {
    Program.Start();
    Play("Jugar");
    // The test expects each Siguiente to move the camera 50 to the right, one page per frame.
    Assert.Matches(@"Dibuja el simbolo .* Main Camera\(0,0\)", Play());
    Assert.Matches(@"Presiona las teclas .* Main Camera\(50,0\)", Play("Siguiente"));
    Assert.Matches(@"Presiona las flechas .* Main Camera\(100,0\)", Play("Siguiente"));
    Assert.Matches(@"Solo puedes disparar .* Main Camera\(150,0\)", Play("Siguiente"));
    Assert.StartsWith("tutorial", Play("Siguiente"));
    Assert.StartsWith("nivel0", Play());
  }

  [Fact]
  public void TutorialJugarLoadsTheLevelAtOnce() {
    Nivel0();
    Assert.StartsWith("nivel0", Play());
  }

  [Fact]
  public void LetterTypedInTheBandScoresAndAMissedOneComesBack() {
    Nivel0();
    var letter = Until(@" ([A-Z])\(-4,-1.6\)").Groups[1].Value;
    Assert.Matches($@"Puntos: 2.5 \| Seguidas: 1 \| .*\(bien\) .* {letter}\(-4,20\)", Play(letter.ToLower()));
    Until(@"\(mal\)");
    Assert.Matches(@"Seguidas: 0 .*\(mal\) .* [A-Z]\(4,20\)", line);
  }

  [Fact]
  public void SecondStrayKeyBreaksTheStreakAndArrowsDoNotCount() {
    Nivel0();
    Play();
    GameObject.Find("nivel").GetComponent<crear>().cadena = 5;
    Play("x");
    Play("LeftArrow");
    Assert.DoesNotContain("(mal)", Play("RightArrow"));
    Assert.Matches(@"Seguidas: 0 .*\(mal\)", Play("y"));
  }

  [Fact]
  public void EnemyComesInAfterFiveSecondsAndCostsTwoPointsAtTheMiddle() {
    Nivel0();
    // 300 frames are five seconds at 1/60 each, and the enemy is expected on the 301st.
    Assert.DoesNotContain("enemigo", Play("", 300));
    Assert.Matches(@"enemigo\(-?12,-2.1\)", Play());
    Assert.Contains("Puntos: 0", Play("", 540));
    Assert.Contains("Puntos: -2", Play("", 15));
    Assert.DoesNotMatch(@"enemigo\(-?0", line);
  }

  [Fact]
  public void MageShootsOnceTheBarIsFullAndTheShotTakesAnEnemy() {
    Nivel0();
    Assert.DoesNotContain("(magia)", Play("RightArrow"));
    Play("", 299);
    // The test expects the enemy at x 12 or -12, so it presses the arrow toward that side.
    var side = Play().Contains("enemigo(12") ? "RightArrow" : "LeftArrow";
    Assert.Matches(@"\(magia\) .* bolita\(-?2.95,-2.1\)", Play(side));
    Assert.DoesNotMatch("enemigo|bolita", Play("", 120));
  }

  [Fact]
  public void EscapePausesLettersAndEnemiesUntilPressedAgain() {
    Nivel0();
    Play("", 310);
    var paused = Objects(Play("Escape"));
    Assert.Contains("enemigo", paused);
    Assert.Equal(paused, Objects(Play("", 100)));
    Assert.NotEqual(paused, Objects(Play("Escape")));
  }

  [Fact]
  public void FullBarEndsTheLevelWithTheDemonThenLoadsTheNextScene() {
    Nivel0();
    Play();
    var nivel = GameObject.Find("nivel").GetComponent<crear>();
    nivel.score = 50;
    Assert.Contains("fill(0,0) 0.5", Play());
    nivel.score = 101;
    Assert.Contains("fill(0,0) 1 particulas(0,0)", Play());
    Assert.DoesNotContain("demonio", Play("", 149));
    Assert.Matches(@"^nivel0 .* particulas\(0,0\) demonio\(0,0\)", Play());
    Assert.DoesNotContain("fill", line);
    Assert.StartsWith("nivel0", Play("", 250));
    Assert.StartsWith("menu", Play());
  }

  [Fact]
  public void MenuButtonLoadsSceneZero() {
    Nivel0();
    Play("Menu");
    Assert.StartsWith("menu", Play());
  }
}
