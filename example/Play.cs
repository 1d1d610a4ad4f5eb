// The host's part: starts Oppah at its first scene and plays it from typed commands, one a line,
// printing what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Play
{
    /// <summary>
    /// Each frame advances time by this 0.02 seconds, and wait rounds its seconds into whole frames
    /// of it.
    /// </summary>
    const float Frame = 1 / 50f;

    public static void Main()
    {
        Console.WriteLine(Start());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Do(line));
        }
    }

    public static string Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("splash");
        // LoadScene above only marks the scene pending until the end of a frame, so this frame
        // must run before the splash scene shows.
        PlayerLoop.RunFrame(Frame);
        return Screen(new Dictionary<AudioSource, int>());
    }

    // Runs one command, then one frame (the frames of a wait), and tells what the screen shows
    public static string Do(string line)
    {
        // The limit of two keeps everything after the first space as the argument, so a path with
        // spaces stays whole.
        var words = line.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1].Trim() : "";
        // Play counts are taken first so the screen lists only sounds played by this command and
        // its frames.
        var before = Sounds().ToDictionary(sound => sound.source, sound => sound.source.playCount);
        // A wait or tilt whose argument isn't a number, read with a dot in any locale, falls to
        // the default case.
        bool isNumber = float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        int frames = 1;
        switch (words[0])
        {
            case "wait" when isNumber:
                // For example wait 3.9 gives 195 frames; a negative wait gives a negative count,
                // so no frame runs.
                frames = (int)Math.Round(number / Frame);
                break;
            case "tilt" when isNumber:
                // Only x is set, and the value stays for every later frame until the next tilt.
                Input.acceleration = new Vector3(number, 0, 0);
                break;
            case "tap":
                var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                // The button is the first script whose own class declares a public parameterless
                // instance method of that name; inherited methods are left out.
                var button = Object.FindObjectsOfType<MonoBehaviour>().Select(b => (script: b, method: b.GetType().GetMethod(argument, flags, Type.EmptyTypes))).FirstOrDefault(b => b.method != null);
                if (button.method == null)
                {
                    // Returning here runs no frame, so a failed command leaves the game where it
                    // was.
                    return "no button " + argument + " here";
                }
                button.method.Invoke(button.script, null);
                break;
            case "touch":
            case "leave":
            case "hit":
                var player = GameObject.FindWithTag("Player");
                var target = player == null ? null : GameObject.FindWithTag(argument);
                if (target == null)
                {
                    return "no " + argument + " here";
                }
                if (words[0] == "hit")
                {
                    // Both sides hear the collision, player first, each given a Collision2D naming
                    // the other.
                    player.SendMessage("OnCollisionEnter2D", new Collision2D(target));
                    target.SendMessage("OnCollisionEnter2D", new Collision2D(player));
                }
                else
                {
                    // Triggers go only to the player, carrying the target's Collider2D.
                    player.SendMessage(words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerExit2D", target.GetComponent<Collider2D>());
                }
                break;
            case "mic":
                try
                {
                    Hear(argument);
                }
                catch (Exception)
                {
                    // Any failure, from a missing file to one with no usable data chunk, ends
                    // here.
                    return "can't read " + argument;
                }
                break;
            default:
                return "unknown command: " + line;
        }
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.RunFrame(Frame);
        }
        return Screen(before);
    }

    // The microphone hears a 16-bit PCM mono WAV file
    static void Hear(string file)
    {
        var wav = File.ReadAllBytes(file);
        if (Encoding.ASCII.GetString(wav, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wav, 8, 4) != "WAVE")
        {
            throw new InvalidDataException();
        }
        int frequency = 0;
        // Each step skips the 8-byte header and the size rounded up to even, as RIFF pads odd
        // chunks; summing in long and capping at the file length ends the loop on a huge size. A
        // 17-byte chunk at 36 leads to 62.
        for (int chunk = 12; chunk + 8 <= wav.Length; chunk += 8 + (int)Math.Min((BitConverter.ToUInt32(wav, chunk + 4) + 1L) / 2 * 2, wav.Length))
        {
            var id = Encoding.ASCII.GetString(wav, chunk, 4);
            if (id == "fmt ")
            {
                // The sample rate sits 4 bytes into the fmt data, after the format tag and channel
                // count, which go unchecked.
                frequency = BitConverter.ToInt32(wav, chunk + 12);
            }
            else if (id == "data" && frequency > 0)
            {
                // The size is clipped to the bytes left, then halved into 16-bit samples; while no
                // positive rate has been read, a data chunk is skipped.
                var samples = new float[Math.Min(BitConverter.ToUInt32(wav, chunk + 4), wav.Length - chunk - 8) / 2];
                for (int i = 0; i < samples.Length; i++)
                {
                    samples[i] = BitConverter.ToInt16(wav, chunk + 8 + 2 * i) / 32768f;
                }
                Microphone.SetInput(samples, frequency);
                return;
            }
        }
        throw new InvalidDataException();
    }

    static IEnumerable<(string name, AudioSource source)> Sounds()
    {
        // Pairs each public field of every SFXManager with its name, casting the value to
        // AudioSource.
        return Object.FindObjectsOfType<SFXManager>().SelectMany(sfx => typeof(SFXManager).GetFields().Select(field => (field.Name, (AudioSource)field.GetValue(sfx))));
    }

    static string Showing(params (GameObject panel, string label)[] panels)
    {
        return string.Concat(panels.Where(p => p.panel.activeSelf).Select(p => " " + p.label));
    }

    static string Screen(Dictionary<AudioSource, int> before)
    {
        // The scene name and player values form the first line; panels, mic text, sign states and
        // new sounds gather for a second.
        var screen = new StringBuilder(SceneManager.GetActiveScene().name);
        string layers = "", panels = "", signs = "", mic = "";
        var player = GameObject.FindWithTag("Player");
        if (player != null)
        {
            var colour = player.GetComponent<SpriteRenderer>().color;
            screen.Append(FormattableString.Invariant($"  lives {GameData.player_life}  player {player.transform.position} velocity {player.GetComponent<Rigidbody2D>().velocity} colour ({colour.r}, {colour.g}, {colour.b})"));
        }
        // One pass over all components picks those shown by their type.
        foreach (var component in Object.FindObjectsOfType<Component>())
        {
            switch (component)
            {
                case MenuBGMove background:
                    screen.Append("  background offset " + background.GetComponent<Renderer>().material.mainTextureOffset);
                    break;
                case MenuUIManager menu:
                    panels += Showing((menu.fadeEffectPanel, "fade"));
                    break;
                case CameraController camera:
                    screen.Append(FormattableString.Invariant($"  camera x {camera.transform.position.x:0.00}"));
                    break;
                case BGL0Parallax or BGL1Parallax or BGL2Parallax or BGL3Parallax:
                    layers += FormattableString.Invariant($" {component.transform.position.x:0.000}");
                    break;
                case UIManager ui:
                    screen.Append("  blobs " + ui.blob_health.Count(blob => blob.activeSelf));
                    panels += Showing((ui.fadeout, "fade"), (ui.panel_hint_1, "hint \"" + ui.hint_text.text + "\""), (ui.panel_end_question, "question"), (ui.death_screen, "death"), (ui.pause_screen, "pause"));
                    break;
                case MicListener listener:
                    mic = listener.info.text;
                    break;
                case HintManager sign:
                    signs += " " + sign.GetComponent<Animator>().GetInteger("State");
                    break;
            }
        }
        if (layers != "")
        {
            screen.Append("  layers x" + layers);
        }
        // A source missing from the snapshot counts from zero, so sounds of a newly loaded scene
        // still show.
        var sounds = string.Concat(Sounds().Where(s => s.source.playCount > before.GetValueOrDefault(s.source)).Select(s => " " + s.name));
        var second = (panels != "" ? "  panels" + panels : "") + (!string.IsNullOrEmpty(mic) ? "  mic \"" + mic + "\"" : "") + (signs != "" ? "  signs" + signs : "") + (sounds != "" ? "  sounds" + sounds : "");
        // The second line, indented by a space, is left out when empty.
        return second == "" ? screen.ToString() : screen + "\n " + second;
    }
}
