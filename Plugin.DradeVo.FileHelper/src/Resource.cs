/*
 * Resource-id holder for the Android build.
 */
using System;

namespace Plugin.DradeVo.FileHelper
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        /// <summary>
        /// Runs UpdateIdValues so the resource ids are updated before Resource is first used.
        /// </summary>
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public class Attribute
        {
            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            /// <summary>
            /// The private constructor prevents instances.
            /// </summary>
            private Attribute()
            {
            }
        }
    }
}
