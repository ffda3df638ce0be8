/*
 * Supplies random player nicknames by picking an entry from a fixed array with one shared
 * System.Random. The array is private and readonly, so only GetRandomNickName reads it.
 */
using System;

public static class NickNameList
{
    /// <summary>
    /// Created once when the class is first used, so every call draws from the same sequence
    /// instead of reseeding.
    /// </summary>
    static Random _random = new Random();
    /// <summary>
    /// Entries may contain spaces and punctuation, and callers get each string exactly as written
    /// here.
    /// </summary>
    private static readonly string[] NickNames = new[]
    {
        "Smurf",
        "Pepper",
        "Pinball",
        "Pluto",
        "Pogue",
        "Prometheus",
        "Psycho",
        "Pusher",
        "Riff Raff",
        "Roadblock",
        "Rooster",
        "Sandbox",
        "Scrapper",
        "Screwtape",
        "Shadow",
        "Sherwood",
        "Shooter",
        "Sidewal",
        "Skull",
        "Snake",
        "Speedwell",
        "Squatch",
        "Stacker",
        "Jockey",
        "Swampmasher",
        "Swerve",
        "Tacklebox",
        "Dude",
        "Mouse",
        "Jock",
        "Thrasher",
        "Toe",
        "Toolmaker",
        "Tough Nut",
        "Trip",
        "Troubadour",
        "Turnip King",
        "Twitch",
        "Warrior",
        "Voluntary",
        "Vortex",
        "Washer",
        "Waylay Dave",
        "Wheels",
        "Wooden Man",
        "Woo Woo",
        "Hightower",
        "Hog Butcher",
        "Houston",
        "Hyper",
        "Jester",
        "Jigsaw",
        "Joker's Grin",
        "Judge",
        "Junkyard Dog",
        "K-9",
        "Keystone",
        "Kickstart",
        "Kill Switch",
        "Kingfisher",
        "Kitchen",
        "Knuckles",
        "Mad Jack",
        "Mad Rascal",
        "Manimal",
        "Marbles",
        "Married Man",
        "Marshmallow",
        "Mental",
        "Mercury Reborn",
        "Midas",
        "Midnight Rambler",
        "Midnight Rider",
        "Mindless Bobcat",
        "Mr. 44",
        "Mr. Fabulous",
        "Mr. Gadget",
        "Mr. Lucky",
        "Mr. Peppermint",
        "Mr. Spy",
        "Mr. Thanksgiving",
        "Mr. Wholesome",
        "Mud Pie Man",
        "Mule Skinner",
        "Murmur",
        "Nacho",
        "Natural Mess",
        "Necromancer",
        "Nessie",
        "New Cycle",
        "Master",
        "King",
        "Night Train",
        "Old Regret",
        "Onion King",
        "Osprey",
        "Overrun",
        "Zod"
    };
    /// <summary>
    /// Next's upper bound is exclusive, so the index runs from 0 to Length minus 1 and every entry,
    /// first and last included, has equal odds.
    /// </summary>
    public static string GetRandomNickName()
    {
        // Adding or removing entries needs no other change, since the range comes from
        // NickNames.Length.
        return NickNames[_random.Next(0, NickNames.Length)];
    }
}
