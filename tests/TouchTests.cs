/*
 * Drives the touch examples with held screen touches. It checks that steering turns the car only
 * under throttle, and that each new touch of the button fires one rocket that is gone 0.8 s later.
 */
using System.Linq;
using Examples;
using UnityEngine;
using Xunit;

public class TouchTests : GameTest
{
	[Fact]
	public void SteeringTurnsTheCarOnlyWithThrottle()
	{
		// (320, 133) lies in the lower-left third of the 1280×800 screen, where the steering wheel
		// is anchored.
		Run("load CarExample", "axis Vertical 1", "touch 320 133", "wait 1");
		Transform car = Get<Transform>("Car");
		float turned = car.rotation.eulerAngles.y;
		Assert.True(turned > 0f && car.position.x > 0f && car.position.z > 0f);
		Run("axis Vertical 0", "wait 1");
		Assert.Equal(turned, car.rotation.eulerAngles.y);
		float z = car.position.z;
		// (1066, 200) lies in the lower-right third, the joystick's cell.
		Run("release", "touch 1066 200", "wait 1");
		Assert.True(car.position.z > z);
		Assert.Equal(turned, car.rotation.eulerAngles.y);
	}

	[Fact]
	public void EachTouchOfTheButtonFiresOneRocketThatLastsThreeQuartersOfASecond()
	{
		// The held touch fires once, since a press counts only in the frame its touch began.
		Run("load TwoDExample", "touch 1066 133", "wait 0.5");
		GameObject[] rockets = Engine.objects.Where(o => o.name == "rocket(Clone)").ToArray();
		Assert.Single(rockets);
		Assert.Equal(20f, rockets[0].GetComponent<Rigidbody2D>().velocity.x);
		Assert.True(Get<Animator>("Player").GetBool("Shoot"));
		Get<TwoDPlayerControl>("Player").facingRight = false;
		// The frame with no touch lets the next touch begin a new press.
		Run("release", "wait 0.1", "touch 1066 133", "wait 0.2");
		Assert.Equal(-20f, Engine.objects.Last().GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(2, Engine.objects.Count(o => o.name == "rocket(Clone)"));
		// The first rocket appeared in frame 1. It still stood at frame 8, 0.7 s later, and is
		// gone at frame 9, 0.8 s later.
		Run("wait 0.1");
		Assert.DoesNotContain(rockets[0], Engine.objects);
	}
}
