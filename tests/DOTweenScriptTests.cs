using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// The DOTween example scripts move their transforms over frames as they are written.
/// </summary>
public class DOTweenScriptTests
{
    [Fact]
    public void BasicsMovesBothCubesToTheirOffsetAndBackForever()
    {
        Game.Start();
        var basics = Make<Basics>("Basics");
        basics.cubeA = new GameObject("CubeA").transform;
        basics.cubeB = new GameObject("CubeB").transform;
        basics.cubeB.position = new Vector3(1, 0, 0);
        // The first Step starts the tweens, so the timed Runs that follow line up with whole
        // seconds.
        EngineHost.Step();
        for (int loop = 0; loop < 3; loop++)
        {
            EngineHost.Run(1);
            // Both cubes move by the same offset (-2, 2, 0): cubeA from zero and cubeB from (1, 0,
            // 0).
            Near(new Vector3(-2, 2, 0), basics.cubeA.position);
            Near(new Vector3(-1, 2, 0), basics.cubeB.position);
            // The next second brings them back, and three rounds show the loop keeps going.
            EngineHost.Run(1);
            Near(Vector3.zero, basics.cubeA.position);
            Near(new Vector3(1, 0, 0), basics.cubeB.position);
        }
    }

    [Fact]
    public void SequenceMovesTurnsAndSquashesThenPlaysBackAndForthFourTimes()
    {
        Game.Start();
        var sequences = Make<Sequences>("Sequences");
        Transform target = sequences.target = new GameObject("Cube").transform;
        EngineHost.Step();
        EngineHost.Run(1);
        // After 1 s the cube is moved to (3, 2, 0) and turned 135 degrees about y, still unscaled.
        Near(new Vector3(3, 2, 0), target.position);
        Near(new Vector3(0, 135, 0), target.eulerAngles);
        Near(Vector3.one, target.localScale);
        EngineHost.Run(1);
        Near(new Vector3(4, 2, 0), target.position);
        // After 2 s it is at (4, 2, 0) and squashed to 0.2 in y.
        Near(new Vector3(1, 0.2f, 1), target.localScale);
        EngineHost.Run(6);
        // At 8 s, after four forward and back passes of 2 s each, everything is back at the start.
        Near(Vector3.zero, target.position);
        Near(Vector3.zero, target.eulerAngles);
        Near(Vector3.one, target.localScale);
        // One more second changes nothing, so the sequence has stopped.
        EngineHost.Run(1);
        Near(Vector3.zero, target.position);
    }
}
