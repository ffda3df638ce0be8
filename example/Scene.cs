/*
 * Builds one scene in plain C#. Add makes each script's GameObject and records it in _objects, the
 * only objects that the constructor and RunFrame broadcast to, in creation order. The constructor
 * wires the fields the editor would set and fills private serialized fields through SetField. It
 * sends Start once everything exists, and RunFrame then sets Time.deltaTime and sends Update
 * before LateUpdate. Shoot reports only the bullets a shot adds, and the two PlayButton events
 * append their names to Fired.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// Unity's part: a scene of the scripts, set up as the editor would, and its frames.
public class Scene
{
    public GameManager Manager;
    public characterController Player;
    public Collider2D PlayerCollider;
    public PlayerControl Control;
    public Item_Gun Gun;
    public Slider Joystick;
    public MovementJoystick JoystickScript;
    public MoneyScr Money;
    public LevelSpriteSwitcher Switcher;
    public List<Sprite> Sprites = new() { new Sprite(), new Sprite(), new Sprite() };
    public ParallaxBackGround Layer;
    public MainFrame MainFrame;
    public PlayButton PlayButton;
    /// <summary>
    /// Each firing appends its event's name, so one verification leaves "success" or "failure", and
    /// a second would join both names.
    /// </summary>
    public string Fired;
    private readonly List<GameObject> _objects = new();

    public Scene()
    {
        Manager = Add<GameManager>();
        Player = Add<characterController>();
        PlayerCollider = Player.gameObject.AddComponent<Collider2D>();
        Control = Player.gameObject.AddComponent<PlayerControl>();
        Gun = Add<Item_Gun>();
        Gun.transform.parent = Player.transform;
        Gun.Name = "Shotgun";
        Gun.ParticleSystem = Add<ParticleSystem>();
        // Made without Add, so this object, like the bullet template, never gets Start, Update or
        // LateUpdate.
        Gun.BullSpot = new GameObject().transform;
        Gun.BullSpot.position = new Vector3(1, 2, 0);
        // Forward along the barrel, +x.
        Gun.BullSpot.Rotate(0, 90, 0);
        var bullet = new GameObject();
        bullet.transform.Rotate(0, 0, 90);
        // Inactive, so FindObjectsOfType, which keeps only active objects, never counts the
        // template as a bullet.
        bullet.SetActive(false);
        Gun.bullInst = bullet.AddComponent<BullScr>();
        Gun.bullInst.rb2d = bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<Collider2D>();
        Gun.bulls = 3;
        Gun.Damage = 25;
        Gun.Recoil = 10;
        Gun.ammo = 30;
        Joystick = Add<Slider>();
        JoystickScript = Joystick.gameObject.AddComponent<MovementJoystick>();
        Money = Add<MoneyScr>();
        Money.txt = Money.gameObject.AddComponent<Text>();
        Switcher = Add<SpriteRenderer>().gameObject.AddComponent<LevelSpriteSwitcher>();
        SetField(Switcher, "_sprites", Sprites);
        Camera.main = Add<Camera>();
        Layer = Add<ParallaxBackGround>();
        Layer.ParallaxEffect = 0.5f;
        Layer.transform.position = new Vector3(0, 0, 5);
        // Shown before MainFrame is added, and AddComponent runs MainFrame's Awake and OnEnable at
        // once on its active object, so those calls find the banner already showing.
        AdMobShowed.ShowAds(Ads.AdsType.Banner, null);
        MainFrame = Add<MainFrame>();
        PlayButton = Add<PlayButton>();
        // Set after Add, so PlayButton's Awake and OnEnable ran while these fields were still
        // unset.
        SetField(PlayButton, "OnSuccessfulNameVerificationEvent", Event("success"));
        SetField(PlayButton, "OnFailedNameVerificationEvent", Event("failure"));
        Send("Start");
    }

    public void RunFrame(float deltaTime = 0.02f)
    {
        Time.deltaTime = deltaTime;
        Send("Update");
        Send("LateUpdate");
    }

    // Returns the bullets that a shot made.
    public BullScr[] Shoot(Vector3 velocity)
    {
        // GameObject.all is static and keeps every object ever made, including earlier bullets and
        // other scenes, so the shot's bullets are the difference between the two lists.
        var before = Object.FindObjectsOfType<BullScr>();
        Gun.Shoot(PlayerCollider, "Enemy", velocity, Control);
        return Object.FindObjectsOfType<BullScr>().Except(before).ToArray();
    }

    private T Add<T>() where T : Component, new()
    {
        var gameObject = new GameObject();
        _objects.Add(gameObject);
        return gameObject.AddComponent<T>();
    }

    private void Send(string message) => _objects.ForEach(g => g.SendMessage(message));

    private UnityEvent Event(string name)
    {
        var unityEvent = new UnityEvent();
        unityEvent.AddListener(() => Fired += name);
        unityEvent.AddListener(() => System.Console.WriteLine($"8. Nickname \"{GameManager.NickName}\": {name} event"));
        return unityEvent;
    }

    // Fills a private [SerializeField] field, as scene loading does.
    private static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
