/*
 * A namespace holding the two rotation directions, clockwise and counter-clockwise.
 */
namespace WelbeVel.MoreGames
{
	public enum TweenRotationDirection { Clockwise, CounterClockwise }
}
