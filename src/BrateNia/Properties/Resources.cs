/*
 * Exposes images and one icon embedded in this assembly as typed static properties. Every getter
 * passes its own key and the shared resourceCulture to ResourceManager.GetObject, then casts the
 * result. The ResourceManager is built on the first property read and reused after that. Setting
 * Culture changes the resource set searched by all later reads.
 */
namespace BrateNia.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Built by the ResourceManager getter on first use and reused for every lookup after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetObject call; it is null until Culture is set, which makes
        /// lookups use the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The internal constructor keeps other assemblies from creating instances; no instance is
        /// needed, since every member used for lookups is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        /// Single manager shared by all the getters below, so the first resource read of any kind
        /// pays the setup cost.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name in this assembly,
                    // or lookups fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrateNia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Looks up "_01过度页面副本" in the shared manager; for a key missing from the resource set
        /// GetObject returns null, and this cast then yields null instead of throwing.
        /// </summary>
        internal static System.Drawing.Bitmap _01过度页面副本 {
            get {
                // The key string is matched as written, so renaming the property alone leaves the
                // lookup unchanged.
                object obj = ResourceManager.GetObject("_01过度页面副本", resourceCulture);
                // An entry stored as something other than a Bitmap makes this cast throw
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key with non-ASCII characters; it must equal the entry name character for character,
        /// underscores included.
        /// </summary>
        internal static System.Drawing.Bitmap _0803手机UI_loading_副本 {
            get {
                object obj = ResourceManager.GetObject("_0803手机UI_loading_副本", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each read calls GetObject again; nothing is cached per property, only the manager
        /// itself.
        /// </summary>
        internal static System.Drawing.Bitmap back1 {
            get {
                object obj = ResourceManager.GetObject("back1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Separate entry from back1, read through its own key "back2".
        /// </summary>
        internal static System.Drawing.Bitmap back2 {
            get {
                object obj = ResourceManager.GetObject("back2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "bt1" using resourceCulture, which is null unless Culture was set.
        /// </summary>
        internal static System.Drawing.Bitmap bt1 {
            get {
                object obj = ResourceManager.GetObject("bt1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "dwdq1"; dwdq2 has its own getter below.
        /// </summary>
        internal static System.Drawing.Bitmap dwdq1 {
            get {
                object obj = ResourceManager.GetObject("dwdq1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "dwdq2", looked up independently of dwdq1.
        /// </summary>
        internal static System.Drawing.Bitmap dwdq2 {
            get {
                object obj = ResourceManager.GetObject("dwdq2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "exit2"; this class has no getter for an "exit1" key.
        /// </summary>
        internal static System.Drawing.Bitmap exit2 {
            get {
                object obj = ResourceManager.GetObject("exit2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "gry1"; a null return reaches the caller unchanged.
        /// </summary>
        internal static System.Drawing.Bitmap gry1 {
            get {
                object obj = ResourceManager.GetObject("gry1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "grybg", same lookup and cast as the other bitmaps.
        /// </summary>
        internal static System.Drawing.Bitmap grybg {
            get {
                object obj = ResourceManager.GetObject("grybg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "jpdw1"; the culture passed is whatever Culture holds at the moment of the read.
        /// </summary>
        internal static System.Drawing.Bitmap jpdw1 {
            get {
                object obj = ResourceManager.GetObject("jpdw1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "jpdw2"; independent of jpdw1, so either entry can be missing without affecting the
        /// other.
        /// </summary>
        internal static System.Drawing.Bitmap jpdw2 {
            get {
                object obj = ResourceManager.GetObject("jpdw2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "jrtj1" through the shared manager, creating it if this is the first resource
        /// access.
        /// </summary>
        internal static System.Drawing.Bitmap jrtj1 {
            get {
                object obj = ResourceManager.GetObject("jrtj1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "jrtj2"; same pattern as jrtj1.
        /// </summary>
        internal static System.Drawing.Bitmap jrtj2 {
            get {
                object obj = ResourceManager.GetObject("jrtj2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "Logo"; Logo1 and Logo11 are different entries, not variants chosen by culture.
        /// </summary>
        internal static System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The only Icon here; the entry must hold an Icon, since a Bitmap stored under "Logo1"
        /// would fail this cast.
        /// </summary>
        internal static System.Drawing.Icon Logo1 {
            get {
                object obj = ResourceManager.GetObject("Logo1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Key "Logo11", returned as a Bitmap, unlike Logo1.
        /// </summary>
        internal static System.Drawing.Bitmap Logo11 {
            get {
                object obj = ResourceManager.GetObject("Logo11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "my1"; returns null if the entry is absent from the resource set.
        /// </summary>
        internal static System.Drawing.Bitmap my1 {
            get {
                object obj = ResourceManager.GetObject("my1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "my2", looked up on its own.
        /// </summary>
        internal static System.Drawing.Bitmap my2 {
            get {
                object obj = ResourceManager.GetObject("my2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "next1" with the shared culture setting.
        /// </summary>
        internal static System.Drawing.Bitmap next1 {
            get {
                object obj = ResourceManager.GetObject("next1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "next2"; same lookup and Bitmap cast as next1.
        /// </summary>
        internal static System.Drawing.Bitmap next2 {
            get {
                object obj = ResourceManager.GetObject("next2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "nplay1"; distinct from the play, play1 and play2 entries.
        /// </summary>
        internal static System.Drawing.Bitmap nplay1 {
            get {
                object obj = ResourceManager.GetObject("nplay1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "nplay2", read independently of nplay1.
        /// </summary>
        internal static System.Drawing.Bitmap nplay2 {
            get {
                object obj = ResourceManager.GetObject("nplay2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "phb1"; a wrong-typed entry throws at the cast.
        /// </summary>
        internal static System.Drawing.Bitmap phb1 {
            get {
                object obj = ResourceManager.GetObject("phb1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "phb2", fetched through the same manager as every other getter.
        /// </summary>
        internal static System.Drawing.Bitmap phb2 {
            get {
                object obj = ResourceManager.GetObject("phb2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "play"; play, play1 and play2 are three separate entries.
        /// </summary>
        internal static System.Drawing.Bitmap play {
            get {
                object obj = ResourceManager.GetObject("play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "play1"; changing Culture before this call changes which resource set is searched
        /// first.
        /// </summary>
        internal static System.Drawing.Bitmap play1 {
            get {
                object obj = ResourceManager.GetObject("play1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "play2", same lookup as play1.
        /// </summary>
        internal static System.Drawing.Bitmap play2 {
            get {
                object obj = ResourceManager.GetObject("play2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "red1"; this class has no "red2" getter.
        /// </summary>
        internal static System.Drawing.Bitmap red1 {
            get {
                object obj = ResourceManager.GetObject("red1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "redline", fetched and cast like the other bitmaps.
        /// </summary>
        internal static System.Drawing.Bitmap redline {
            get {
                object obj = ResourceManager.GetObject("redline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "sbt1"; sbt1, sbt2 and sbt3 are read separately.
        /// </summary>
        internal static System.Drawing.Bitmap sbt1 {
            get {
                object obj = ResourceManager.GetObject("sbt1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "sbt2", the second of the three sbt entries.
        /// </summary>
        internal static System.Drawing.Bitmap sbt2 {
            get {
                object obj = ResourceManager.GetObject("sbt2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "sbt3", the last sbt entry.
        /// </summary>
        internal static System.Drawing.Bitmap sbt3 {
            get {
                object obj = ResourceManager.GetObject("sbt3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "slt1" through the shared manager.
        /// </summary>
        internal static System.Drawing.Bitmap slt1 {
            get {
                object obj = ResourceManager.GetObject("slt1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "slt2", looked up independently of slt1.
        /// </summary>
        internal static System.Drawing.Bitmap slt2 {
            get {
                object obj = ResourceManager.GetObject("slt2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "talktitle"; returns null when the entry is missing.
        /// </summary>
        internal static System.Drawing.Bitmap talktitle {
            get {
                object obj = ResourceManager.GetObject("talktitle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "xgdd1" with the current resourceCulture.
        /// </summary>
        internal static System.Drawing.Bitmap xgdd1 {
            get {
                object obj = ResourceManager.GetObject("xgdd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "xgdd2", same lookup and cast.
        /// </summary>
        internal static System.Drawing.Bitmap xgdd2 {
            get {
                object obj = ResourceManager.GetObject("xgdd2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "zgbt1"; a fresh GetObject call is made on every read.
        /// </summary>
        internal static System.Drawing.Bitmap zgbt1 {
            get {
                object obj = ResourceManager.GetObject("zgbt1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "zgbt2", independent of zgbt1.
        /// </summary>
        internal static System.Drawing.Bitmap zgbt2 {
            get {
                object obj = ResourceManager.GetObject("zgbt2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "zgxlb1" through the shared manager and culture.
        /// </summary>
        internal static System.Drawing.Bitmap zgxlb1 {
            get {
                object obj = ResourceManager.GetObject("zgxlb1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "zgxlb2", same pattern as zgxlb1.
        /// </summary>
        internal static System.Drawing.Bitmap zgxlb2 {
            get {
                object obj = ResourceManager.GetObject("zgxlb2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "媒体合作1"; the key literal repeats the property name.
        /// </summary>
        internal static System.Drawing.Bitmap 媒体合作1 {
            get {
                object obj = ResourceManager.GetObject("媒体合作1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "媒体合作2", read independently of 媒体合作1.
        /// </summary>
        internal static System.Drawing.Bitmap 媒体合作2 {
            get {
                object obj = ResourceManager.GetObject("媒体合作2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "最新上架"; 最新上架2 is a separate entry below.
        /// </summary>
        internal static System.Drawing.Bitmap 最新上架 {
            get {
                object obj = ResourceManager.GetObject("最新上架", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key "最新上架2", same lookup and Bitmap cast.
        /// </summary>
        internal static System.Drawing.Bitmap 最新上架2 {
            get {
                object obj = ResourceManager.GetObject("最新上架2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Reads "热门搜索" with the shared culture.
        /// </summary>
        internal static System.Drawing.Bitmap 热门搜索 {
            get {
                object obj = ResourceManager.GetObject("热门搜索", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Last getter; a new resource needs a getter of this shape whose key string matches its
        /// entry.
        /// </summary>
        internal static System.Drawing.Bitmap 热门搜索2 {
            get {
                object obj = ResourceManager.GetObject("热门搜索2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
