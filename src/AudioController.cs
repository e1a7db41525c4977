/*
 * Plays short effects on fixed audio sources. Each method picks a paper flip or writing clip and
 * plays it on a menu background source, the portrait or landscape paper display, or one of six
 * crates chosen by number. Every call uses PlayOneShot, so a new clip overlaps whatever the source
 * is already playing instead of cutting it off.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    /// <summary>
    /// Sources and clips are assigned in the Inspector through SerializeField, and a source left
    /// unassigned makes its method fail when called.
    /// </summary>
    [SerializeField]
    private AudioSource player;
    [SerializeField]
    private AudioSource crate01;
    [SerializeField]
    private AudioSource crate02;
    [SerializeField]
    private AudioSource crate03;
    [SerializeField]
    private AudioSource crate04;
    [SerializeField]
    private AudioSource crate05;
    [SerializeField]
    private AudioSource crate06;
    /// <summary>
    /// Which of these two sources the writing clip plays on depends on whether the portrait or the
    /// landscape method is called.
    /// </summary>
    [SerializeField]
    private AudioSource paperDisplayPortrait;
    [SerializeField]
    private AudioSource paperDisplayLandscape;
    /// <summary>
    /// Menu background sources; each gets the paper flip, and the new-world one also plays the
    /// writing clip.
    /// </summary>
    [SerializeField]
    private AudioSource mainMenu;
    [SerializeField]
    private AudioSource newWorldBackground;
    [SerializeField]
    private AudioSource selectWorldBackground;
    [SerializeField]
    private AudioSource deleteWorldBackground;
    [SerializeField]
    private AudioClip footsteps;
    [SerializeField]
    private AudioClip crateMagic;
    [SerializeField]
    private AudioClip paperFlip;
    [SerializeField]
    private AudioClip writing;

   public void PlayMainMenuPaperFlipSound()
    {
        mainMenu.PlayOneShot(paperFlip);
    }
    public void PlayNewWorldPaperFlipSound()
    {
        newWorldBackground.PlayOneShot(paperFlip);
    }
    public void PlaySelectWorldPaperFlipSound()
    {
        selectWorldBackground.PlayOneShot(paperFlip);
    }
    public void PlayDeleteWorldPaperFlipSound()
    {
        deleteWorldBackground.PlayOneShot(paperFlip);
    }
    public void PlayWritingSoundPortrait()
    {
        paperDisplayPortrait.PlayOneShot(writing);
    }
    public void PlayWritingSoundLandscape()
    {
        paperDisplayLandscape.PlayOneShot(writing);
    }
    /// <summary>
    /// Plays the writing clip on the new-world background source, the same source its paper flip
    /// uses.
    /// </summary>
    public void PlayWritingSoundWorld()
    {
        newWorldBackground.PlayOneShot(writing);
    }

    /// <summary>
    /// Crates are numbered 1 to 6 (crate01 to crate06, the world index + 1, as the callers pass
    /// it); any other number plays nothing and raises no error.
    /// </summary>
    public void PlayCratePaperFlipSound(int crate)
    {
        switch(crate)
        {
            case 1:
                crate01.PlayOneShot(paperFlip);
                break;
            case 2:
                crate02.PlayOneShot(paperFlip);
                break;
            case 3:
                crate03.PlayOneShot(paperFlip);
                break;
            case 4:
                crate04.PlayOneShot(paperFlip);
                break;
            case 5:
                crate05.PlayOneShot(paperFlip);
                break;
            case 6:
                crate06.PlayOneShot(paperFlip);
                break;
        }
    }
    /// <summary>
    /// Uses the same crate numbering and out-of-range behaviour as the flip sound above, but plays
    /// the writing clip.
    /// </summary>
    public void PlayCratePaperWritingSound(int crate)
    {
        switch (crate)
        {
            case 1:
                crate01.PlayOneShot(writing);
                break;
            case 2:
                crate02.PlayOneShot(writing);
                break;
            case 3:
                crate03.PlayOneShot(writing);
                break;
            case 4:
                crate04.PlayOneShot(writing);
                break;
            case 5:
                crate05.PlayOneShot(writing);
                break;
            case 6:
                crate06.PlayOneShot(writing);
                break;
        }
    }
}
