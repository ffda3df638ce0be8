// The start: runs each job once in a scene.
using UnityEngine;
using static System.Console;

// One scene serves every job, so state carries on: the second shot starts with the ammo the first
// left, and later jobs see what earlier ones changed.
var scene = new Scene();
foreach (var facingRight in new[] { true, false })
{
    scene.Player.facingRight = facingRight;
    var bullets = scene.Shoot(new Vector3(3, 1, 0));
    var velocity = bullets[0].rb2d.velocity;
    WriteLine($"1. Facing right {facingRight}: {bullets.Length} bullets, one at ({velocity.x}, {velocity.y}), {bullets[0].enemy}, " +
              $"damage {bullets[0].damage}; ammo {scene.Gun.ammo}; particles x {scene.Gun.ParticleSystem.transform.right.x}");
}

var renderer = scene.Switcher.GetComponent<SpriteRenderer>();
foreach (var level in new[] { 2, 0 })
{
    GameManager.SwitchLevel(level);
    WriteLine($"2. Level {level}, switcher on {scene.Switcher.gameObject.activeSelf}: sprite {scene.Sprites.IndexOf(renderer.sprite)}");
    // Turned off after each level, so level 0 is switched while the switcher is off, and the test
    // expects that to leave the level 2 sprite.
    scene.Switcher.gameObject.SetActive(false);
}

foreach (var active in new[] { true, false })
{
    scene.MainFrame.gameObject.SetActive(active);
    WriteLine($"3. Main frame on {active}: banner on {AdMobShowed.Showing.Contains(Ads.AdsType.Banner)}");
}

scene.Manager.PlayerScores = 120;
// Runs Update and LateUpdate once, the frame after which the test expects the score to show as
// text.
scene.RunFrame();
WriteLine($"4. Score 120: text {scene.Money.txt.text}");
scene.JoystickScript.OnPointerDown(null);
foreach (var value in new[] { 0.8f, 0.3f, 0.9f })
{
    scene.Joystick.value = value;
    WriteLine($"5. Joystick {value}: X {scene.Manager.X}");
}

scene.JoystickScript.OnPointerUp(null);
var frames = 0;
// Counts frames until X is back to exactly 0; from 0.9 the test expects 0.72 after one frame and 0
// by the third.
for (; scene.Manager.X != 0; frames++)
{
    scene.RunFrame();
}

WriteLine($"5. Released: X 0 after {frames} frames");
WriteLine($"6. Random nickname {NickNameList.GetRandomNickName()}, default {GameManager.NickName}");
// With ParallaxEffect 0.5 and the layer at z 5, the test expects the layer at (2, 3, 5).
Camera.main.transform.position = new Vector3(4, 6, -10);
scene.RunFrame();
var layer = scene.Layer.transform.position;
WriteLine($"7. Camera (4, 6, -10): layer ({layer.x}, {layer.y}, {layer.z})");
scene.PlayButton.VerifyNickname();
GameManager.NickName = " ";
scene.PlayButton.VerifyNickname();
