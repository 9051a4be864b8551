// Replacement for the AnimatorNS library (not served by any registry): it shows the control at
// once, without the fade and scale animation, so there is never an animation to wait for.
using System.Windows.Forms;

namespace AnimatorNS
{
    public class Animation
    {
        public static Animation Transparent => new Animation();

        public static Animation Scale => new Animation();

        /// <summary>Combines another effect into this one; this replacement plays none.</summary>
        public void Add(Animation animation)
        {
        }
    }

    public class Animator
    {
        public Animation DefaultAnimation { get; set; }

        /// <summary>Milliseconds between animation frames.</summary>
        public int Interval { get; set; }

        public void Show(Control control) => control.Visible = true;

        /// <summary>Returns at once: Show leaves no animation running.</summary>
        public void WaitAllAnimations()
        {
        }
    }
}
