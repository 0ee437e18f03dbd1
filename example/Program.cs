// The host's part: builds the scene as Unity would, starts the game from a level file and plays the moves given.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using WelbeVel.MoreGames;

public static class Program {
  public static void Main(string[] args) {
    if (args[0] == "more-games") {
      // Invariant culture so a decimal point always parses; the direction is given by the enum's
      // number.
      var z = MoreGames(float.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture), (TweenRotationDirection)int.Parse(args[2])).eulerAngles.z;
      // Wraps the angle into 0 to 359: -450 % 360 is -90, plus 360 is 270.
      Console.WriteLine("angle " + Math.Round((z % 360 + 360) % 360));
      return;
    }
    Load(File.ReadAllLines(args[0]));
    Console.WriteLine(Print());
    foreach (var move in args.Skip(1)) {
      Console.WriteLine(move + (Move(move) ? " accepted" : " refused"));
      Run(3);
      Console.WriteLine(Print());
    }
  }

  // A new scene: the blank clips and prefabs that it holds, then the board with the level, seed fixed.
  public static GameLogic Load(params string[] level) {
    // Here loading a scene destroys the objects of all live behaviours, so an earlier board gets
    // no more frames.
    SceneManager.LoadScene("game");
    MonoBehaviour[] holders = { new GameObject("sounds").AddComponent<SoundFxManager>(), new GameObject("prefabs").AddComponent<GamePrefabs>() };
    foreach (var holder in holders) {
      // Each declared public field must be an AudioClip or accept a GameObject, else SetValue
      // throws; the name given is the field's.
      foreach (var field in holder.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
        field.SetValue(holder, field.FieldType == typeof(AudioClip) ? new AudioClip { name = field.Name } : new GameObject(field.Name));
      }
    }
    var game = new GameObject("board").AddComponent<GameLogic>();
    // Blank lines are dropped so they don't become rows.
    game.ManualStart(level.Where(row => row.Trim() != "").ToArray(), 1);
    return game;
  }

  public static bool Move(string move) {
    // Column and row of one cell, then of the other: "0,0,1,0" swaps the first two cells of the
    // top row.
    var n = move.Split(',').Select(int.Parse).ToArray();
    return The.gameLogic.Swap(The.gameLogic.GetCell(n[0], n[1]), The.gameLogic.GetCell(n[2], n[3]));
  }

  public static void Run(float seconds) {
    // 3 seconds at 0.02 per frame is 150 frames.
    for (var i = 0; i < Math.Round(seconds / Time.deltaTime); i++) {
      Time.Frame();
    }
  }

  // The board in the level's own format, then the score, the player's gold and boosters.
  public static string Print() {
    var rows = The.gameLogic.visibleCells.GroupBy(c => c.row).Select(row => string.Join(" ", row.Select(Word)));
    var boosters = string.Concat(GlobalLogic.boosters.Select(b => $" {b.Key}={b.Value}"));
    return string.Join("\n", rows) + $"\nscore {The.gameLogic.score} gold {GlobalLogic.gold} boosters{boosters}";
  }

  static string Word(Cell cell) {
    var candy = cell.candy;
    var color = candy == null ? 0 : (int)candy.GetColor();
    var word = candy == null ? "." : candy.GetKind() + (color >= 1 && color <= 6 ? color.ToString() : "");
    if (candy is BonusCandy bonus) {
      word += $":{bonus.config.booster}:{bonus.config.count}";
    }
    return (cell.cage ? "#" : "") + (cell.water ? "~" : "") + word + (cell.collector ? "_" : "");
  }

  // A More Games button pressed and released as Unity's event system would, and a spinner run for one second.
  public static Transform MoreGames(float speed, TweenRotationDirection direction) {
    SceneManager.LoadScene("more-games");
    var button = new GameObject("button");
    var events = button.AddComponent<OnPointerUpDown>();
    events.PointerDownEvent = new UnityEvent();
    events.PointerDownEvent.AddListener(() => Console.WriteLine("pointer down"));
    events.PointerUpEvent = new UnityEvent();
    events.PointerUpEvent.AddListener(() => Console.WriteLine("pointer up"));
    var spinner = new GameObject("spinner");
    // Added while inactive, so here only OnEnable runs, on activation, after Speed and direction
    // are set.
    spinner.SetActive(false);
    var rotate = spinner.AddComponent<TweenRotate>();
    rotate.Speed = speed;
    rotate.direction = direction;
    spinner.SetActive(true);
    button.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
    button.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
    Run(1);
    return spinner.transform;
  }
}
