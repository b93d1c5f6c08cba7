/*
 * Gives typed access to the LED bitmaps embedded in the assembly's LedIcons resources. One
 * ResourceManager, built when first needed, looks each image up by the name its property returns.
 * The names pair a state (Arm, Disarm, Disabled) with Timer, User and TimerUser variants, beside
 * the plain colours and the Red and Yellow Memory images. Each getter asks the manager again on
 * every read and casts whatever GetObject yields, so a name missing from the resources comes back
 * as null.
 */
namespace GalleRex.Browsers
{
    /// <summary>
    /// Strongly-typed resource class of the LED images (LedIcons.resx).
    /// </summary>
    public class LedIcons
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, then is kept for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first use and reused afterwards. The base name must match the embedded
                // resources' name in this assembly, or every GetObject call finds nothing.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GalleRex.Browsers.LedIcons", typeof(LedIcons).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap Arm
        {
            // The resource key is the property name. Renaming one without the other makes the
            // getter return null.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Arm"); }
        }

        public static System.Drawing.Bitmap ArmTimer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArmTimer"); }
        }

        public static System.Drawing.Bitmap ArmTimerUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArmTimerUser"); }
        }

        public static System.Drawing.Bitmap ArmUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArmUser"); }
        }

        public static System.Drawing.Bitmap Blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Blue"); }
        }

        /// <summary>
        /// Disabled and its Timer, User and TimerUser variants follow the same naming pattern as
        /// Arm and Disarm, each a separate image under its own key.
        /// </summary>
        public static System.Drawing.Bitmap Disabled
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Disabled"); }
        }

        public static System.Drawing.Bitmap DisabledTimer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisabledTimer"); }
        }

        public static System.Drawing.Bitmap DisabledTimerUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisabledTimerUser"); }
        }

        public static System.Drawing.Bitmap DisabledUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisabledUser"); }
        }

        public static System.Drawing.Bitmap Disarm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Disarm"); }
        }

        public static System.Drawing.Bitmap DisarmTimer
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisarmTimer"); }
        }

        public static System.Drawing.Bitmap DisarmTimerUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisarmTimerUser"); }
        }

        public static System.Drawing.Bitmap DisarmUser
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DisarmUser"); }
        }

        public static System.Drawing.Bitmap Green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Green"); }
        }

        public static System.Drawing.Bitmap Off
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Off"); }
        }

        public static System.Drawing.Bitmap Red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Red"); }
        }

        /// <summary>
        /// RedMemory and YellowMemory are images of their own, looked up under their own keys
        /// rather than built from Red and Yellow.
        /// </summary>
        public static System.Drawing.Bitmap RedMemory
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RedMemory"); }
        }

        public static System.Drawing.Bitmap Yellow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Yellow"); }
        }

        public static System.Drawing.Bitmap YellowMemory
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("YellowMemory"); }
        }
    }
}
