namespace CalroVel.UI.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        public static global::System.Resources.ResourceManager resourceMan;
        public static global::System.Globalization.CultureInfo resourceCulture;
        public Resources()
        {
        }
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ab.bu(1352263367), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_down_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263422), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_up_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263454), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_right_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263456), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_left_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263491), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap socketset
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263525), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _0
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263541), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _0_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263562), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _0_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263553), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _0_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263570), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263593), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _1_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263614), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _1_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _1_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263622), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _10
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263645), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _10_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263635), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _10_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263655), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _10_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263673), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261645), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _2_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261634), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _2_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261657), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _2_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261674), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _3
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261665), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _3_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261686), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _3_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261709), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _3_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261726), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _4
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261717), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _4_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261738), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _4_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261729), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _4_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261746), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _5
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261769), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _5_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261790), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _5_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261781), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _5_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261798), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _6
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261821), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _6_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261810), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _6_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261833), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _6_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261850), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _7
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261841), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _7_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261862), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _7_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261885), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _7_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261902), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _8
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261893), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _8_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261914), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _8_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261905), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _8_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261922), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _9
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261945), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _9_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261966), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _9_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261957), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap _9_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261974), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap a
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261997), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap a_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352261989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap a_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262011), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap a_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262031), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap accountinfomation
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262021), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap accountinfomation1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262061), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap alarm_close
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262066), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262080), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap b_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262104), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap b_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262126), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262114), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap back
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262136), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap back_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262159), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg_2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262144), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg_goFirst
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262167), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap checkbox_checked
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262180), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap checkbox_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262223), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg_goFront
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262232), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg_goLast
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262249), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bg_goNext
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262265), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bottom_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262281), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bottom_up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262295), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap btnkey
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262311), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap btnkeybg
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262328), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap button_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262347), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap button_login_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262355), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap button_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262392), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap c
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262401), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap c_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262425), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap c_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262447), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap c_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262435), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap cal_btn
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262457), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap cal_btn1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262475), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap caps
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262490), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap caps_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap churujin
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262498), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap close_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262517), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap close_up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap closeButton
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262549), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_login_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262605), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262612), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap combo_Hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352262655), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap combo_Nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264717), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap combo_Selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264731), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Connection
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264740), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap d
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264757), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap d_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264781), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap d_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264771), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap d_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264791), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_left_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264813), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_left_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264816), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_left_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264852), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_right_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264888), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_right_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264924), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap datamanage_right_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264929), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap date_Hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264962), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap date_Nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264979), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap date_Selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264992), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Disconnection
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265036), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265048), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Downloading
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265071), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap drawline_close
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265085), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap drawlinetoolbtn
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265094), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap duotutonglie
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265104), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap e
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265151), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap e_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265143), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap e_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265165), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap e_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265153), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap error
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265175), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap esc
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265195), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap esc_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265185), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap f
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265205), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap f_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265229), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap f_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265219), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap f_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265239), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap g
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265261), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap g_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265253), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap g_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265275), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap g_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265295), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap guanwang
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265285), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap h
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap h_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265324), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap h_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265314), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap h_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265334), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hangqingbaojia
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265356), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap hangqingyujing
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265369), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap homeKbutton
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265378), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap huaxiangongju
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265392), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap i
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265436), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap i_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265428), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap i_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265450), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap i_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265470), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Image1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265460), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap infomation
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Information
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265494), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap j
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265508), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap j_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265532), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap j_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265522), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap j_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265542), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap jiaoyi
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265564), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap k
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265553), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap k_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265577), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap k_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265599), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap k_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265587), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap keyboardbg
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265609), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap l
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265622), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap l_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265646), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap l_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265636), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap l_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265656), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap left_button_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265678), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap left_button_up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265689), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap left_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265698), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap left_up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265714), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263684), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap locked
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263702), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap locked1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263723), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockinput
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263741), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockinput_readonly
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263757), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap LockLoginDefault
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263762), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap LockLoginSelect
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263805), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_close
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263815), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_lock
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263854), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263864), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263900), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_logout_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263905), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap lockscreen_logout_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263938), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap logo
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263275), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap logo_BIG
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263972), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap m
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263991), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap m_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264015), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap m_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264005), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap m_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264025), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap maxButton
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264047), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap minButton
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264063), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264079), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk1_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264066), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk1_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264087), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk1_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264102), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk10
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264123), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk10_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264143), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk10_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264129), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk10_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264145), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264163), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk2_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264182), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk2_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264203), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk2_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264218), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk3
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264239), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk3_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264226), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk3_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264247), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk3_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264262), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk4
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264283), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk4_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264302), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk4_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264291), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk4_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264306), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk5
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264327), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk5_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264346), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk5_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264367), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk5_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264382), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk6
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264371), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk6_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264390), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk6_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264411), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk6_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264426), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk7
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264447), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk7_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264434), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk7_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264455), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk7_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264470), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk8
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264491), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk8_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264510), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk8_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264499), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk8_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264514), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk9
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264535), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk9_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264554), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk9_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264575), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap msk9_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264590), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap My_Network_Places
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264579), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap n
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264619), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap n_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264611), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap n_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264633), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap n_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264653), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap normal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264643), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap o
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264660), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap o_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264684), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap o_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264674), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap o_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352264694), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap p
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266764), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap p_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266756), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap p_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266778), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap p_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266798), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_left
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266788), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_left_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266804), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_left_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266817), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_left_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266859), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_leftdown
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266869), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_lefthover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266881), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_middle
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266922), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_right
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266936), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_right_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266953), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_right_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266963), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_right_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267002), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_rightdown
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267013), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap page_righthover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267054), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap q
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267064), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap q_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267056), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap q_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267078), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap q_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267098), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap quanjingtu
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267088), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap quesion
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267105), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap r
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267123), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap r_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267147), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap r_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267137), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap r_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267157), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_proxy_hover {
            get {
                object obj = ResourceManager.GetObject(ab.bu(1352267179), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_proxy_nomal {
            get {
                object obj = ResourceManager.GetObject(ab.bu(1352267186), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap comb_proxy_selected {
            get {
                object obj = ResourceManager.GetObject(ab.bu(1352267229), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Disible1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267235), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Disible2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267276), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Nomal1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267289), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Nomal2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267300), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Selected1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267315), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap radio_Selected2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267357), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap refresh_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267367), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap refresh_login_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267404), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap refresh_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267410), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap ReLink
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267448), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap rijiedan
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267469), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267484), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap s_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267476), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap s_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267498), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap s_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267518), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sanjiao
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267508), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sanjiao_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267526), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sanjiao_left
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267541), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sanjiao_left_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267552), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sendinfo_login_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267592), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sendinfo_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267629), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sendinfo_login_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267635), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap sendinfo_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267670), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap setx_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267709), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap setx_up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267725), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap shift
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267743), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap shift_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267731), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap softkeyboard
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267749), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap softkeyboard_login_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352267760), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap softkeyboard_login_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265746), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap softkeyboard_login_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265781), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap softkeyboard_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265812), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap splitor2
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265848), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap SystemAbout
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265867), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_down_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265881), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_down_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265914), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_down_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265948), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_up_down
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265982), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_up_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352265989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap systemconfig_up_nomal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266025), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap t
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266061), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap t_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266053), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap t_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266075), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap t_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266095), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap tb_gy
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266085), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_About_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266105), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_ConRunFormTool_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266138), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_ConSystemStatus_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266164), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_Exit_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266223), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_Lock_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266227), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_MarketForm_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266263), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_ModifyPWD_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266293), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_OnlineHelp_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266322), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_RefushQuery_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266352), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_Relink_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266415), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_Restart_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266417), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolButton_SystemForm_Image
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266448), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap toolstripsplitor
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266510), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap trade
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352263119), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap trade1
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266521), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap transfer_refresh
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266538), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap transfer_refresh_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266549), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeAccountInfo
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266581), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeAccountInfo_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266623), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeButtonAdd
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266654), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeButtonReduce
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266666), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDeal
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266677), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDeal_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266692), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDelegate
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266732), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDelegate_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352266747), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDeposit
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268831), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeDeposit_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268845), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeReDeposit
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268848), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap treeReDeposit_selected
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268892), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap u
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268897), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap u_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268921), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap u_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268943), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap u_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268931), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap unlocked
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268953), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap accountinformation_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352268968), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap locked_disable {
            get {
                object obj = ResourceManager.GetObject(ab.bu(1352269001), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap unlocked_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269010), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap bottom_up_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269053), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap trade_disable
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269061), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap up
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269073), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap v
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269094), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap v_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269118), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap v_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269108), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap v_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269128), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap w
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269150), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap w_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269142), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap w_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269164), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap w_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269152), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap x
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269174), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap x_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269198), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap x_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269188), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap x_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269208), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap y
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269230), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap y_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269222), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap y_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269244), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap y_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269232), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap z
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269254), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap z_b
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269278), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap z_b_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269268), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap z_s
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap zhanghuxinxi
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269310), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap zhibiao_BG
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269325), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap zhouqi_BG
        {
            get
            {
                object obj = ResourceManager.GetObject(ab.bu(1352269338), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
