// Traffic cars that follow a path, their wheels, and what holds them.
using UnityEngine;
using Xunit;

public class TrafficTests : Engine
{
    // A wheel model with its script, driven by a wheel collider on the same object.
    static GameObject Wheel(string name)
    {
        // The wheel script reads the collider on its own object.
        AIWheelScript wheel = Add<AIWheelScript>(name);
        wheel.myWheelCollider = wheel.gameObject.AddComponent<WheelCollider>();
        return wheel.gameObject;
    }

    [Fact]
    public void TrafficWaitsHiddenUntilThePlayerComes()
    {
        trafficko zone = Add<trafficko>("TrafficZone");
        zone.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        zone.Car1 = new GameObject("Traffic1");
        zone.Car2 = new GameObject("Traffic2");
        GameObject car = Scenes.Car("Car");
        car.transform.position = new Vector3(10, 0, 0);
        PlayerLoop.Frame();
        // With the player 10 units away, both traffic cars stay hidden after a frame.
        Assert.False(zone.Car1.activeSelf || zone.Car2.activeSelf);
        car.transform.position = Vector3.zero;
        PlayerLoop.Frame();
        // Once the player enters the trigger, both cars are shown.
        Assert.True(zone.Car1.activeSelf && zone.Car2.activeSelf);
    }

    // An AI car at the origin facing +z, with a path of three waypoints.
    static AICarScript AICar()
    {
        AICarScript ai = Add<AICarScript>("AICar");
        ai.gameObject.AddComponent<Rigidbody>();
        GameObject path = new GameObject("Path");
        // Waypoint 1 is ahead and to the right of the car at the origin, which faces +z.
        Scenes.Child("Waypoint1", path).transform.position = new Vector3(3, 0, 4);
        Scenes.Child("Waypoint2", path).transform.position = new Vector3(0, 0, 20);
        Scenes.Child("Waypoint3", path).transform.position = new Vector3(0, 0, 40);
        ai.pathGroup = path.transform;
        // distFromPath is the distance at which a waypoint counts as reached. Each later test
        // position is 1 unit from its waypoint.
        ai.distFromPath = 2;
        ai.topSpeed = 50;
        ai.maxTorque = 100;
        ai.decellarationSpeed = 30;
        ai.WheelFL = Add<WheelCollider>("FL");
        ai.WheelFR = Add<WheelCollider>("FR");
        ai.wheelRL = Add<WheelCollider>("RL");
        ai.wheelRR = Add<WheelCollider>("RR");
        ai.Wheel = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            ai.Wheel[i] = Wheel("Wheel" + i);
        }
        return ai;
    }

    [Fact]
    public void TheAICarSteersAlongItsPathAndStopsAtTheLastWaypoint()
    {
        AICarScript ai = AICar();
        PlayerLoop.Frame();
        // Waypoint 1 at (3, 0, 4) lies to the right, so both front wheels get a positive steer
        // angle of 9.
        Assert.Equal(9, ai.WheelFL.steerAngle, 3);
        Assert.Equal(9, ai.WheelFR.steerAngle, 3);
        Assert.Equal(0, ai.currentPathObj);
        ai.transform.position = new Vector3(3, 0, 3);
        PlayerLoop.Frame();
        // (3, 0, 3) is 1 unit from waypoint 1, under 2, so currentPathObj moves to 1 while the
        // body stays dynamic.
        Assert.Equal(1, ai.currentPathObj);
        Assert.False(ai.GetComponent<Rigidbody>().isKinematic);
        ai.transform.position = new Vector3(0, 0, 19);
        PlayerLoop.Frame();
        Assert.Equal(2, ai.currentPathObj);
        Assert.False(ai.GetComponent<Rigidbody>().isKinematic);
        ai.transform.position = new Vector3(0, 0, 39);
        PlayerLoop.Frame();
        // At the last waypoint the index stays 2. The body turns kinematic and every wheel script
        // is disabled.
        Assert.Equal(2, ai.currentPathObj);
        Assert.True(ai.GetComponent<Rigidbody>().isKinematic);
        Assert.All(ai.Wheel, w => Assert.False(w.GetComponent<AIWheelScript>().enabled));
    }

    [Fact]
    public void TheRearWheelsDriveUnderTopSpeedAndBrakeOverIt()
    {
        AICarScript ai = AICar();
        PlayerLoop.Frame();
        // With speed 0, under topSpeed 50, the rear wheels get the full maxTorque of 100 and no
        // brake.
        Assert.Equal(100, ai.wheelRL.motorTorque);
        Assert.Equal(100, ai.wheelRR.motorTorque);
        Assert.Equal(0, ai.wheelRL.brakeTorque);
        ai.wheelRL.radius = 0.35f;
        ai.wheelRL.rpm = 500;
        PlayerLoop.Frame();
        // Speed is derived from the rear-left wheel's radius and rpm, and 0.35 with 500 gives 63.
        // That is over 50, so motor torque drops to 0 and brake torque becomes decellarationSpeed,
        // 30.
        Assert.Equal(63, ai.currentSpeed);
        Assert.Equal(0, ai.wheelRL.motorTorque);
        Assert.Equal(0, ai.wheelRR.motorTorque);
        Assert.Equal(30, ai.wheelRL.brakeTorque);
    }

    [Fact]
    public void AWheelSpinsWithItsRpmAndRestsOnTheGround()
    {
        WheelCollider collider = Add<WheelCollider>("WheelCollider");
        collider.transform.position = new Vector3(0, 1, 0);
        collider.rpm = 10;
        collider.radius = 0.5f;
        collider.suspensionDistance = 0.3f;
        AIWheelScript wheel = Add<AIWheelScript>("Wheel");
        wheel.myWheelCollider = collider;
        PlayerLoop.Run(0.5f);
        // 10 rpm is 10 × 360 / 60 = 60 degrees per second, so 0.5 s turns the wheel 30 degrees
        // about x.
        Assert.Equal(30, wheel.transform.localEulerAngles.x, 1);
        // With no ground, the wheel hangs at the collider's y of 1 minus suspensionDistance 0.3,
        // which is 0.7.
        Assert.Equal(0.7f, wheel.transform.position.y, 4);
        Add<BoxCollider>("Ground").size = new Vector3(10, 1, 10);
        PlayerLoop.Frame();
        // A ground box of height 1 at the origin has its top at y = 0.5, and the wheel centre
        // rests one radius, 0.5, above it, at y = 1.
        Assert.Equal(1, wheel.transform.position.y, 4);
    }

    [Fact]
    public void ThePathIsTheChildrenInOrder()
    {
        PathScript path = Add<PathScript>("Path");
        Transform first = Scenes.Child("B", path.gameObject).transform;
        // Children are named B then A, so the path follows creation order, not names.
        Transform second = Scenes.Child("A", path.gameObject).transform;
        PlayerLoop.Frame();
        Assert.Equal(new Transform[] { first, second }, path.path);
    }

    [Fact]
    public void CollisionAvoidanceHoldsTheCarWhileAnEyeSeesTraffic()
    {
        CollisionAvoidance ai = Add<CollisionAvoidance>("AICar");
        Rigidbody body = ai.gameObject.AddComponent<Rigidbody>();
        ai.Eye = Scenes.Child("Eye", ai.gameObject).transform;
        ai.Eye2 = Scenes.Child("Eye2", ai.gameObject).transform;
        ai.Eye3 = Scenes.Child("Eye3", ai.gameObject).transform;
        BoxCollider ahead = Add<BoxCollider>("Ahead");
        ahead.transform.position = new Vector3(0, 0, 3);
        PlayerLoop.Frame();
        // An untagged box at z = 3 does not hold the car.
        Assert.False(body.isKinematic);
        ahead.gameObject.tag = "Traffic";
        PlayerLoop.Frame();
        // Tagged "Traffic", the same box makes the body kinematic on the next frame.
        Assert.True(body.isKinematic);
        ahead.gameObject.tag = "Untagged";
        PlayerLoop.Frame();
        // Removing the tag does not release the car while the box is still at z = 3.
        Assert.True(body.isKinematic);
        ahead.transform.position = new Vector3(0, 0, 5);
        PlayerLoop.Frame();
        // Moving the box out to z = 5 releases it.
        Assert.False(body.isKinematic);
    }

    [Fact]
    public void StopFreezesTrafficThatEnters()
    {
        Stop stop = Add<Stop>("Stop");
        stop.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        stop.Traffic = Scenes.Car("Traffic");
        stop.Traffic.tag = "Traffic";
        // Starting 10 units off keeps the traffic car outside the stop trigger for the first
        // frame.
        stop.Traffic.transform.position = new Vector3(10, 0, 0);
        stop.Wheels = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            stop.Wheels[i] = Wheel("Wheel" + i);
        }
        PlayerLoop.Frame();
        Assert.True(stop.Wheels[3].GetComponent<AIWheelScript>().enabled);
        stop.Traffic.transform.position = Vector3.zero;
        PlayerLoop.Frame();
        // Traffic tagged "Traffic" entering the trigger makes the car's Rigidbody kinematic and
        // disables all four wheel scripts.
        Assert.True(stop.Traffic.GetComponent<Rigidbody>().isKinematic);
        Assert.All(stop.Wheels, w => Assert.False(w.GetComponent<AIWheelScript>().enabled));
    }
}
