/*
 * Checks each job's script against a fresh Scene. Every test inherits Scene, and xUnit builds a
 * new instance per test, so each test runs the scene constructor, Start included. Static state
 * such as the level, the banner set, Camera.main and the nickname outlives a test, so the nickname
 * test restores what it changes.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class JobTests : Scene
{
    [Fact]
    public void ShootSpawnsBulletsFromTheTemplate()
    {
        var bullets = Shoot(new Vector3(3, 1, 0));

        Assert.Equal(Gun.bulls, bullets.Length);
        Assert.Equal(29, Gun.ammo);
        Assert.True(Gun.ParticleSystem.isPlaying);
        foreach (var bullet in bullets)
        {
            Assert.Equal(("Enemy", Gun.Damage, Control), (bullet.enemy, bullet.damage, bullet.Owner));
            Assert.Equal(Gun.BullSpot.position, bullet.transform.position);
            Assert.True(Physics2D.GetIgnoreCollision(PlayerCollider, bullet.GetComponent<Collider2D>()));
            Assert.Same(bullet.gameObject, bullet.rb2d.gameObject);
            Assert.Equal(43, bullet.rb2d.velocity.x, 3);
            // A recoil of 10 degrees is 10 × π/180 ≈ 0.1745 radians, so y must lie between about
            // 0.825 and 1.175.
            Assert.True(Mathf.Abs(bullet.rb2d.velocity.y - 1) <= Gun.Recoil * Mathf.Deg2Rad);
        }

        // The particles turn once for each change of facing.
        foreach (var (facingRight, x) in new[] { (false, -1f), (false, -1f), (true, 1f) })
        {
            Player.facingRight = facingRight;
            Shoot(new Vector3());
            Assert.Equal(x, Gun.ParticleSystem.transform.right.x, 3);
        }
    }

    [Fact]
    public void LevelSpriteFollowsLevelSwitchesWhileEnabled()
    {
        var renderer = Switcher.GetComponent<SpriteRenderer>();
        GameManager.SwitchLevel(2);
        Assert.Same(Sprites[2], renderer.sprite);

        Switcher.gameObject.SetActive(false);
        // The switcher is off, so level 1 must leave the level 2 sprite in place.
        GameManager.SwitchLevel(1);
        Assert.Same(Sprites[2], renderer.sprite);
    }

    [Fact]
    public void BannerIsHiddenWhileMainFrameIsActive()
    {
        Assert.DoesNotContain(Ads.AdsType.Banner, AdMobShowed.Showing);
        MainFrame.gameObject.SetActive(false);
        Assert.Contains(Ads.AdsType.Banner, AdMobShowed.Showing);
    }

    [Fact]
    public void ScoreIsShownEachFrame()
    {
        Manager.PlayerScores = 120;
        RunFrame();
        Assert.Equal("120", Money.txt.text);
    }

    [Fact]
    public void JoystickMovesThePlayerOutsideTheDeadZoneAndEasesBackWhenReleased()
    {
        JoystickScript.OnPointerDown(null);
        Joystick.value = 0.9f;
        RunFrame();
        Assert.Equal(0.9f, Manager.X);
        Joystick.value = 0.3f;
        // 0.3 falls in the dead zone and must zero X at once, with no frame run.
        Assert.Equal(0, Manager.X);

        Joystick.value = 0.9f;
        JoystickScript.OnPointerUp(null);
        RunFrame();
        // One default 0.02 s frame after release takes 0.9 to 0.72, and two more frames must reach
        // exactly 0.
        Assert.Equal(0.72f, Manager.X, 3);
        RunFrame();
        RunFrame();
        Assert.Equal(0, Manager.X);
    }

    [Fact]
    public void RandomNicknameIsFromTheList()
    {
        var names = (string[])typeof(NickNameList).GetField("NickNames", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Contains(NickNameList.GetRandomNickName(), names);
        Assert.Contains(GameManager.NickName, names);
    }

    [Fact]
    public void ParallaxLayerFollowsTheCamera()
    {
        Camera.main.transform.position = new Vector3(4, 6, -10);
        RunFrame();
        // Layer x and y take half of the camera's (4, 6) with ParallaxEffect 0.5, while z stays at
        // 5.
        Assert.Equal(new Vector3(2, 3, 5), Layer.transform.position);
    }

    [Theory]
    [InlineData("Riff Raff", "success")]
    [InlineData(" \t", "failure")]
    public void PlayButtonVerifiesTheNickname(string nickName, string fired)
    {
        (GameManager.NickName, nickName) = (nickName, GameManager.NickName);
        PlayButton.VerifyNickname();
        // Puts back the name swapped out above.
        GameManager.NickName = nickName;
        Assert.Equal(fired, Fired);
    }
}
