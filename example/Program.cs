/*
 * Plays one penalty round through Runner: it builds the scene on Open, steps it ten times, then
 * aims and kicks for the player. It then switches to the AI's turn and strikes the AI's ball,
 * printing positions, sounds and score after each part.
 */
using System;
using System.Linq;
using UnityEngine;

// The start: does the engine's part for one penalty round of Football_Match, then prints what came of it.
Runner.Reset(seed: 7);
PenaltyScene scene = null;
// The scene name is ignored; whatever Open loads builds PenaltyScene.
Runner.SceneBuilder = name => scene = PenaltyScene.Build();
Runner.Open("Football_Match");
Runner.Step(10);
// x 2.2 is inside the 3.66 half-width and y 1.6 is under the 2.44 bar, and z 11.5 lies inside the
// goal trigger's z 11.1 to 12.1.
scene.aim.transform.position = new Vector3(2.2f, 1.6f, 11.5f);
Console.WriteLine("The player aims at " + scene.aim.transform.position + " and presses the kick button.");
scene.kicker.GetComponent<Panelty_kick>().Mykick();
Runner.Run(1.5f);
Console.WriteLine("The ball went to " + scene.ball.transform.position + "; the keeper dived (newJump "
	+ scene.keeper.GetComponent<Animator>().GetBool("newJump") + ") to " + scene.keeper.transform.position + ".");
Console.WriteLine("Score after the player's kick: " + scene.score.text);

// The flag is static, so it outlives the player's kick unless it is cleared here.
My_ballkick.kick = false;
scene.secondTurn.enable2nd();
Runner.Run(4);
Console.WriteLine("The AI's turn: keeper root motion " + scene.keeper.GetComponent<Animator>().applyRootMotion + ", AI kicker shown " + scene.aiKicker.activeInHierarchy + ".");
Console.WriteLine("The AI kicker's run-up: " + (scene.aiKicker.GetComponent<Animation>().IsPlaying("Aikick") ? "Aikick playing" : "waiting") + "; its animation strikes the ball.");
scene.aiKicker.GetComponent<Panelty_kick>().Aikick();
Runner.Run(0.5f);
Console.WriteLine("The AI's ball went to " + scene.aiBall.transform.position + " (kicks taken: " + SimpleMatchLogic._count + ").");
Console.WriteLine("Sounds played: " + string.Join(", ", Runner.Log.Where(l => l.StartsWith("sound ")).Select(l => l.Substring(6))));
Console.WriteLine("Score as ScoreHUD shows it: " + scene.score.text);
