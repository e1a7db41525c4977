// Stand-in for the share plug-in's native bindings: not the plug-in, only what the game's scripts
// call. There is no phone share sheet here: showing one prints what would be shared and answers.
using System;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    public enum eShareResult
    {
        CLOSED
    }

    public delegate void SharingCompletion(eShareResult result);

    /// <summary>What a share would send: a text and an attached picture.</summary>
    public class ShareSheet
    {
        public string Text { get; set; }
        public Texture2D Image { get; private set; }

        public void AttachImage(Texture2D image)
        {
            Image = image;
        }
    }

    /// <summary>A product of the store; only its type is used.</summary>
    public class BillingProduct
    {
    }

    public static class NPBinding
    {
        public static readonly UserInterface UI = new UserInterface();
        public static readonly Sharing Sharing = new Sharing();
    }

    public class UserInterface
    {
        public Vector2 popoverPoint { get; private set; }

        public void SetPopoverPoint(Vector2 point)
        {
            popoverPoint = point;
        }
    }

    public class Sharing
    {
        /// <summary>The last sheet shown.</summary>
        public ShareSheet lastShared { get; private set; }

        public void ShowView(ShareSheet sheet, SharingCompletion onCompletion)
        {
            lastShared = sheet;
            string image = sheet.Image == null ? "no image" : "image " + sheet.Image.width + "x" + sheet.Image.height;
            Console.WriteLine("[share sheet] \"" + sheet.Text + "\" with " + image);
            onCompletion(eShareResult.CLOSED);
        }
    }
}
