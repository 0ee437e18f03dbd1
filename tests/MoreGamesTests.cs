/*
 * Tests of the More Games button's pointer events and of the spinner that TweenRotate turns.
 */
using UnityEngine;
using UnityEngine.Events;
using WelbeVel.MoreGames;
using Xunit;

public class MoreGamesTests {
  [Fact]
  public void PointerEventsReachTheirListenersAndAMissingOneIsSkipped() {
    var button = new GameObject("button").AddComponent<OnPointerUpDown>();
    var heard = "";
    button.PointerUpEvent = new UnityEvent();
    button.PointerUpEvent.AddListener(() => heard += "up");
    // No down event was set, so this call must pass without any listener.
    button.OnPointerDown(null);
    button.OnPointerUp(null);
    Assert.Equal("up", heard);
  }

  [Fact]
  public void SpinnerKeepsTurningItsWayAtItsSpeed() {
    Assert.Equal(-450, Program.MoreGames(0.8f, TweenRotationDirection.Clockwise).eulerAngles.z, 0);
    var spinner = Program.MoreGames(4, TweenRotationDirection.CounterClockwise);
    Assert.Equal(90, spinner.eulerAngles.z, 0);
    // Turning the spinner off and on twice must not speed it up: one more second adds the same 90
    // degrees.
    for (var i = 0; i < 2; i++) { spinner.gameObject.SetActive(false); spinner.gameObject.SetActive(true); }
    Program.Run(1);
    Assert.Equal(180, spinner.eulerAngles.z, 0);
  }
}
