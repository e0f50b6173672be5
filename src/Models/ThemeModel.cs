/*
 * Keeps a fixed table of colour schemes keyed by ThemeType, along with a light/dark flag and a
 * current selection. Each entry pairs a light (L) and a dark (D) colour for foreground, second
 * foreground, gauge, control and background. Construction fetches the stored theme through the
 * "theme" API call; when that fails, the table's Custom entry as it stands is sent to
 * "theme/create" instead. The fetch, Create and Update each call CopyTo only after a successful
 * response, and always with the Custom entry as its argument, so Custom is the only table entry
 * these API paths reach. Lookups by type, and of the current selection, fall back to the Default
 * entry for any type the table lacks. The table is static, so every instance reads and passes on
 * the same entries.
 */
using D4Viewer.Api;
using D4Viewer.Contract;
using D4Viewer.enums;

namespace D4Viewer.Models
{
    /// <summary>
    /// Instances hold only IsDark and CurrentType; the colours live in the static _themeData. Two
    /// instances with different IsDark or CurrentType therefore still share one Custom entry, and a
    /// fetch, create or update through either one works on the same table. Nothing in this class
    /// calls the API until an instance is constructed, because the parameterless Get, Create and
    /// Update are instance methods and the constructor is the first caller inside the class.
    /// </summary>
    public class ThemeModel
    {
        /// <summary>
        /// Set by the constructor and by ChangeMode, and only readable from outside. Nothing in
        /// this class reads it: Get and GetCurrentTheme return the whole Theme, with both its L-
        /// and D-suffixed colours, whatever this flag says. In every table entry other than Default
        /// and Custom, ForeColor and ControlColor hold the same value in L and D, so for those
        /// themes either pick yields the same two colours.
        /// </summary>
        public bool IsDark { get; private set; }

        /// <summary>
        /// Starts as the enum's default value, since the constructor never assigns it. Until
        /// SetCurrentType is called, GetCurrentTheme looks up that default value and falls back to
        /// Default if the table has no entry for it.
        /// </summary>
        public ThemeType CurrentType { get; private set; }

        /// <summary>
        /// Stores the selection without checking it against the table, so any ThemeType value is
        /// accepted, including one with no colours defined. The check happens on read, where
        /// GetCurrentTheme maps a missing key to Default.
        /// </summary>
        public void SetCurrentType(ThemeType type)
        {
            // Plain assignment with no API call and no save, so the selection lasts only as long
            // as this instance does.
            CurrentType = type;
        }

        /// <summary>
        /// The order is fixed: the mode is stored first, then one fetch from the API, then one
        /// create only if that fetch fails. The static table is already filled before this body
        /// runs, because static field initializers run before the first instance is built. That is
        /// why the Get(ThemeType.Custom) below finds its entry.
        /// </summary>
        public ThemeModel(bool isDark)
        {
            // Kept exactly as given; neither the fetch nor the create below changes the flag.
            IsDark = isDark;
            // Calls the parameterless overload, which goes to the API. The local table is read
            // only through the overload that takes a ThemeType. Only IsSuccess of this response is
            // used here, and the response is dropped after the check.
            var result = Get();
            // Only the success flag of the fetch decides whether a create follows; a successful
            // fetch ends construction here.
            if (!result.IsSuccess)
            {
                // The Custom entry is sent as it currently stands. It holds the initializer's
                // values unless a CopyTo call made by an earlier successful fetch, create or
                // update, on this or another instance, changed it. Create's response is not looked
                // at. If the create fails too, the constructor still returns normally, and Create
                // makes no CopyTo call on that path.
                Create(Get(ThemeType.Custom));
            }
        }

        /// <summary>
        /// Sends the "theme" call with no request object and wraps the outcome as
        /// ApiResponse&lt;Theme&gt;. On success, CopyTo is invoked on the returned theme with the
        /// Custom entry as its argument. A later Get(ThemeType.Custom), or GetCurrentTheme with
        /// Custom selected, reads from that entry. On failure the table is left alone and the
        /// response goes back to the caller for its IsSuccess to be checked.
        /// </summary>
        public ApiResponse<Theme> Get()
        {
            // The raw result of Call is handed straight to the ApiResponse constructor. IsSuccess
            // and Value are the only members this method relies on.
            var result = new ApiResponse<Theme>(Api.Api.Call("theme"));
            // Value is read only once this is true, so a failed fetch never reaches the CopyTo
            // call.
            if (result.IsSuccess)
            {
                // The Custom entry is chosen whatever CurrentType is. This lookup never takes the
                // Default fallback, because Custom is one of the initializer's keys and nothing in
                // this class adds or removes keys.
                var src = Get(ThemeType.Custom);
                // CopyTo is invoked on the API's theme with the table entry as its argument,
                // instead of reassigning the dictionary value. The Custom slot itself is never
                // reassigned anywhere in this class.
                result.Value.CopyTo(src);
            }
            // Returned whether or not it succeeded, so the caller decides what to do on failure.
            // The constructor uses it only to choose whether to create.
            return result;
        }

        /// <summary>
        /// Sends the given theme to "theme/create" inside a RequestCreateTheme and returns the
        /// typed response. CopyTo is called on the argument only on success, so a rejected create
        /// makes no CopyTo call. The argument is whatever the caller passes; the constructor passes
        /// the Custom entry itself.
        /// </summary>
        public ApiResponse<Theme.ResponseCreateTheme> Create(Theme theme)
        {
            // The response type is ResponseCreateTheme, unlike the Theme returned by the fetch.
            // Nothing of its body is read here, only IsSuccess.
            var result = new ApiResponse<Theme.ResponseCreateTheme>(Api.Api.Call("theme/create", new Theme.RequestCreateTheme(theme)));
            // On a failed response the method goes straight to the return, and the caller learns
            // of the failure only through that response.
            if (result.IsSuccess)
            {
                // As in the fetch path, the target is the Custom entry even if CurrentType names a
                // built-in theme. Across the fetch, Create and Update, the Custom entry is the
                // only table entry ever given to CopyTo as its argument.
                var src = Get(ThemeType.Custom);
                // The source here is the caller's theme and not the response body, so what is
                // handed on comes from what was sent.
                theme.CopyTo(src);
            }
            // Returned unchanged so the caller can check IsSuccess; the constructor ignores it.
            return result;
        }

        /// <summary>
        /// Same shape as Create, but with the "theme/update" call, RequestUpdateTheme and
        /// ResponseUpdateTheme. Update is not called anywhere in this class; the constructor only
        /// ever uses Create.
        /// </summary>
        public ApiResponse<Theme.ResponseUpdateTheme> Update(Theme theme)
        {
            // Only IsSuccess of this response is used; its body is not read here.
            var result = new ApiResponse<Theme.ResponseUpdateTheme>(Api.Api.Call("theme/update", new Theme.RequestUpdateTheme(theme)));
            // The success check gates the CopyTo call exactly as in Create.
            if (result.IsSuccess)
            {
                // The Custom entry is the target again, whichever ThemeType the caller has
                // selected.
                var src = Get(ThemeType.Custom);
                // As in Create, the source is the argument and not the response, so the values
                // handed on are the ones that were sent in the request.
                theme.CopyTo(src);
            }
            // Returned as is for the caller to check.
            return result;
        }

        /// <summary>
        /// ライト⇔ダークモード
        /// </summary>
        /// <param name="mode">true:ダークモード false:ライトモード</param>
        public void ChangeMode(bool mode)
        {
            // Only the flag changes. No API call is made and no table entry is touched, so the
            // mode is not saved by this method, and a new instance starts from its constructor
            // argument.
            IsDark = mode;
        }

        /// <summary>
        /// 指定したテーマタイプの値を取得
        /// </summary>
        public Theme Get(ThemeType type)
        {
            // Any type without an entry in the table, System included, is read as
            // ThemeType.Default instead of the one requested. The lookup below then uses that key.
            if (!_themeData.ContainsKey(type))
            {
                // The parameter is reassigned instead of returning early, so the one indexer read
                // below serves both paths. Example: Get(ThemeType.Akane) keeps Akane and returns
                // the entry whose BackColorL is (255, 216, 87, 66). A type missing from the table
                // returns the Default entry, whose BackColorD is (255, 32, 32, 32).
                type = ThemeType.Default;
            }
            // The dictionary indexer throws KeyNotFoundException for a missing key. That cannot
            // happen here while Default stays in the initializer, because the guard above maps
            // every missing key to it. Without a Default entry, the fallback would itself throw.
            return _themeData[type];
        }

        /// <summary>
        /// 現在のテーマタイプ値を取得
        /// </summary>
        public Theme GetCurrentTheme()
        {
            // A local copy is used so that the fallback changes only what is looked up.
            // CurrentType keeps the value the caller set, and reading CurrentType still reports
            // the requested type even while Default's colours are being returned.
            ThemeType type = CurrentType;
            // Same fallback as Get(ThemeType): a selection with no entry is read as
            // ThemeType.Default.
            if (!_themeData.ContainsKey(CurrentType))
            {
                // Example: with CurrentType never set and its default value absent from the table,
                // this line runs and the Default entry comes back. After
                // SetCurrentType(ThemeType.Custom), the Custom entry is returned instead, with
                // whatever a CopyTo call from a successful fetch, create or update left in it.
                type = ThemeType.Default;
            }
            // The same indexer rule as in Get(ThemeType) applies: the guard ensures a present key
            // while Default remains in the table. The result is the whole Theme, light and dark
            // colours alike, and IsDark plays no part in it.
            return _themeData[type];
        }

        /// <summary>
        /// Filled once by a collection initializer that calls Add for each pair, so a duplicate key
        /// throws during type initialization and makes every later use of the class throw. Every
        /// entry sets L and D for ForeColor, Fore2Color, GuageColor, ControlColor and BackColor,
        /// and FromArgb's first argument, 255, is full alpha. Default and Custom start identical.
        /// In the other entries GuageColorL equals BackColorD and GuageColorD equals BackColorL,
        /// except Suou's GuageColorL and Ryugasaki's GuageColorD. For example, Akane's GuageColorL
        /// and BackColorD are both (159, 11, 23).
        /// </summary>
        private static Dictionary<ThemeType, Theme> _themeData = new Dictionary<ThemeType, Theme>
        {
            {
                ThemeType.Default,
                new Theme
                {
                    ForeColorL = Color.Black,
                    ForeColorD = Color.LightGray,
                    Fore2ColorL = Color.Black,
                    Fore2ColorD = Color.LightGray,
                    GuageColorL = Color.FromArgb(255, 128, 128, 128),
                    GuageColorD = Color.FromArgb(255, 128, 128, 128),
                    ControlColorL = Color.FromArgb(255, 240, 240, 240),
                    ControlColorD = Color.FromArgb(255, 48, 48, 48),
                    BackColorL = Color.FromArgb(255, 255, 255, 255),
                    BackColorD = Color.FromArgb(255, 32, 32, 32)
                }
            },
            {
                ThemeType.Custom,
                new Theme
                {
                    ForeColorL = Color.Black,
                    ForeColorD = Color.LightGray,
                    Fore2ColorL = Color.Black,
                    Fore2ColorD = Color.LightGray,
                    GuageColorL = Color.FromArgb(255, 128, 128, 128),
                    GuageColorD = Color.FromArgb(255, 128, 128, 128),
                    ControlColorL = Color.FromArgb(255, 240, 240, 240),
                    ControlColorD = Color.FromArgb(255, 48, 48, 48),
                    BackColorL = Color.FromArgb(255, 255, 255, 255),
                    BackColorD = Color.FromArgb(255, 32, 32, 32)
                }
            },
            {
                ThemeType.Akane,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 134, 240, 11),
                    ForeColorD = Color.FromArgb(255, 134, 240, 11),
                    Fore2ColorL = Color.FromArgb(255, 247, 223, 187),
                    Fore2ColorD = Color.FromArgb(255, 247, 223, 187),
                    GuageColorL = Color.FromArgb(255, 159, 11, 23),
                    GuageColorD = Color.FromArgb(255, 216, 87, 66),
                    ControlColorL = Color.FromArgb(255, 217, 39, 49),
                    ControlColorD = Color.FromArgb(255, 217, 39, 49),
                    BackColorL = Color.FromArgb(255, 216, 87, 66),
                    BackColorD = Color.FromArgb(255, 159, 11, 23)
                }
            },
            {
                ThemeType.Suzumi,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 152, 226, 137),
                    ForeColorD = Color.FromArgb(255, 152, 226, 137),
                    Fore2ColorL = Color.FromArgb(255, 19, 43, 141),
                    Fore2ColorD = Color.FromArgb(255, 213, 244, 249),
                    GuageColorL = Color.FromArgb(255, 30, 57, 170),
                    GuageColorD = Color.FromArgb(255, 156, 178, 235),
                    ControlColorL = Color.FromArgb(255, 0, 104, 183),
                    ControlColorD = Color.FromArgb(255, 0, 104, 183),
                    BackColorL = Color.FromArgb(255, 156, 178, 235),
                    BackColorD = Color.FromArgb(255, 30, 57, 170)
                }
            },
            {
                ThemeType.Shisui,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 255, 128),
                    ForeColorD = Color.FromArgb(255, 255, 255, 128),
                    Fore2ColorL = Color.FromArgb(255, 48, 48, 0),
                    Fore2ColorD = Color.FromArgb(255, 255, 186, 199),
                    GuageColorL = Color.FromArgb(255, 52, 45, 52),
                    GuageColorD = Color.FromArgb(255, 185, 136, 253),
                    ControlColorL = Color.FromArgb(255, 72, 45, 98),
                    ControlColorD = Color.FromArgb(255, 72, 45, 98),
                    BackColorL = Color.FromArgb(255, 185, 136, 253),
                    BackColorD = Color.FromArgb(255, 52, 45, 52)
                }
            },
            {
                ThemeType.Touri,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 248, 232),
                    ForeColorD = Color.FromArgb(255, 255, 248, 232),
                    Fore2ColorL = Color.FromArgb(255, 51, 39, 51),
                    Fore2ColorD = Color.FromArgb(255, 255, 255, 128),
                    GuageColorL = Color.FromArgb(255, 251, 113, 5),
                    GuageColorD = Color.FromArgb(255, 215, 198, 168),
                    ControlColorL = Color.FromArgb(255, 240, 131, 30),
                    ControlColorD = Color.FromArgb(255, 240, 131, 30),
                    BackColorL = Color.FromArgb(255, 215, 198, 168),
                    BackColorD = Color.FromArgb(255, 251, 113, 5)
                }
            },
            {
                ThemeType.Ieiri,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 0, 121, 0),
                    ForeColorD = Color.FromArgb(255, 0, 121, 0),
                    Fore2ColorL = Color.FromArgb(255, 25, 23, 24),
                    Fore2ColorD = Color.FromArgb(255, 115, 94, 89),
                    GuageColorL = Color.FromArgb(255, 255, 193, 4),
                    GuageColorD = Color.FromArgb(255, 251, 243, 171),
                    ControlColorL = Color.FromArgb(255, 255, 241, 0),
                    ControlColorD = Color.FromArgb(255, 255, 241, 0),
                    BackColorL = Color.FromArgb(255, 251, 243, 171),
                    BackColorD = Color.FromArgb(255, 255, 193, 4)
                }
            },
            {
                ThemeType.Kohaku,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 132, 123, 204),
                    ForeColorD = Color.FromArgb(255, 132, 123, 204),
                    Fore2ColorL = Color.FromArgb(255, 132, 123, 204),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 106, 147, 169),
                    GuageColorD = Color.FromArgb(255, 252, 253, 255),
                    ControlColorL = Color.FromArgb(255, 234, 239, 249),
                    ControlColorD = Color.FromArgb(255, 234, 239, 249),
                    BackColorL = Color.FromArgb(255, 252, 253, 255),
                    BackColorD = Color.FromArgb(255, 106, 147, 169)
                }
            },
            {
                ThemeType.Inaba,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 107, 45, 24),
                    ForeColorD = Color.FromArgb(255, 107, 45, 24),
                    Fore2ColorL = Color.FromArgb(255, 167, 126, 98),
                    Fore2ColorD = Color.FromArgb(255, 251, 254, 237),
                    GuageColorL = Color.FromArgb(255, 164, 120, 91),
                    GuageColorD = Color.FromArgb(255, 255, 228, 186),
                    ControlColorL = Color.FromArgb(255, 243, 198, 64),
                    ControlColorD = Color.FromArgb(255, 243, 198, 64),
                    BackColorL = Color.FromArgb(255, 255, 228, 186),
                    BackColorD = Color.FromArgb(255, 164, 120, 91)
                }
            },
            {
                ThemeType.Souya,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 240, 225),
                    ForeColorD = Color.FromArgb(255, 255, 240, 225),
                    Fore2ColorL = Color.FromArgb(255, 59, 58, 76),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 53, 72, 112),
                    GuageColorD = Color.FromArgb(255, 133, 201, 248),
                    ControlColorL = Color.FromArgb(255, 89, 195, 225),
                    ControlColorD = Color.FromArgb(255, 89, 195, 225),
                    BackColorL = Color.FromArgb(255, 133, 201, 248),
                    BackColorD = Color.FromArgb(255, 53, 72, 112)
                }
            },
            {
                ThemeType.Hinokuma,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 106, 77, 73),
                    ForeColorD = Color.FromArgb(255, 106, 77, 73),
                    Fore2ColorL = Color.FromArgb(255, 132, 123, 204),
                    Fore2ColorD = Color.FromArgb(255, 229, 230, 152),
                    GuageColorL = Color.FromArgb(255, 60, 59, 67),
                    GuageColorD = Color.FromArgb(255, 255, 255, 227),
                    ControlColorL = Color.FromArgb(255, 143, 195, 31),
                    ControlColorD = Color.FromArgb(255, 143, 195, 31),
                    BackColorL = Color.FromArgb(255, 255, 255, 227),
                    BackColorD = Color.FromArgb(255, 60, 59, 67)
                }
            },
            {
                ThemeType.Umori,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 70, 61, 64),
                    ForeColorD = Color.FromArgb(255, 70, 61, 64),
                    Fore2ColorL = Color.FromArgb(255, 70, 61, 64),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 70, 61, 64),
                    GuageColorD = Color.FromArgb(255, 248, 160, 185),
                    ControlColorL = Color.FromArgb(255, 242, 195, 213),
                    ControlColorD = Color.FromArgb(255, 242, 195, 213),
                    BackColorL = Color.FromArgb(255, 248, 160, 185),
                    BackColorD = Color.FromArgb(255, 70, 61, 64)
                }
            },
            {
                ThemeType.Inari,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 200, 180, 182),
                    ForeColorD = Color.FromArgb(255, 200, 180, 182),
                    Fore2ColorL = Color.FromArgb(255, 247, 240, 230),
                    Fore2ColorD = Color.FromArgb(255, 234, 227, 211),
                    GuageColorL = Color.FromArgb(255, 49, 41, 39),
                    GuageColorD = Color.FromArgb(255, 242, 233, 226),
                    ControlColorL = Color.FromArgb(255, 214, 31, 35),
                    ControlColorD = Color.FromArgb(255, 214, 31, 35),
                    BackColorL = Color.FromArgb(255, 242, 233, 226),
                    BackColorD = Color.FromArgb(255, 49, 41, 39)
                }
            },
            {
                ThemeType.Sougetsu,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 134, 97, 203),
                    ForeColorD = Color.FromArgb(255, 134, 97, 203),
                    Fore2ColorL = Color.FromArgb(255, 7, 0, 158),
                    Fore2ColorD = Color.FromArgb(255, 102, 193, 240),
                    GuageColorL = Color.FromArgb(255, 71, 60, 68),
                    GuageColorD = Color.FromArgb(255, 210, 215, 221),
                    ControlColorL = Color.FromArgb(255, 172, 198, 221),
                    ControlColorD = Color.FromArgb(255, 172, 198, 221),
                    BackColorL = Color.FromArgb(255, 210, 215, 221),
                    BackColorD = Color.FromArgb(255, 71, 60, 68)
                }
            },
            {
                ThemeType.Suou,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 254, 254, 254),
                    ForeColorD = Color.FromArgb(255, 254, 254, 254),
                    Fore2ColorL = Color.FromArgb(255, 108, 38, 66),
                    Fore2ColorD = Color.FromArgb(255, 250, 231, 216),
                    GuageColorL = Color.FromArgb(255, 147, 39, 62),
                    GuageColorD = Color.FromArgb(255, 221, 213, 210),
                    ControlColorL = Color.FromArgb(255, 216, 52, 110),
                    ControlColorD = Color.FromArgb(255, 216, 52, 110),
                    BackColorL = Color.FromArgb(255, 221, 213, 210),
                    BackColorD = Color.FromArgb(255, 191, 0, 100)
                }
            },
            {
                ThemeType.Shimamura,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 251, 252, 247),
                    ForeColorD = Color.FromArgb(255, 251, 252, 247),
                    Fore2ColorL = Color.FromArgb(255, 92, 68, 81),
                    Fore2ColorD = Color.FromArgb(255, 172, 148, 110),
                    GuageColorL = Color.FromArgb(255, 0, 10, 42),
                    GuageColorD = Color.FromArgb(255, 118, 202, 236),
                    ControlColorL = Color.FromArgb(255, 0, 64, 152),
                    ControlColorD = Color.FromArgb(255, 0, 64, 152),
                    BackColorL = Color.FromArgb(255, 118, 202, 236),
                    BackColorD = Color.FromArgb(255, 0, 10, 42)
                }
            },
            {
                ThemeType.Saionji,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 247, 193, 251),
                    ForeColorD = Color.FromArgb(255, 247, 193, 251),
                    Fore2ColorL = Color.FromArgb(255, 155, 35, 195),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 23, 1, 47),
                    GuageColorD = Color.FromArgb(255, 191, 174, 193),
                    ControlColorL = Color.FromArgb(255, 126, 49, 142),
                    ControlColorD = Color.FromArgb(255, 126, 49, 142),
                    BackColorL = Color.FromArgb(255, 191, 174, 193),
                    BackColorD = Color.FromArgb(255, 23, 1, 47)
                }
            },
            {
                ThemeType.Sekishiro,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 72, 216, 181),
                    ForeColorD = Color.FromArgb(255, 72, 216, 181),
                    Fore2ColorL = Color.FromArgb(255, 60, 45, 52),
                    Fore2ColorD = Color.FromArgb(255, 47, 185, 152),
                    GuageColorL = Color.FromArgb(255, 10, 54, 67),
                    GuageColorD = Color.FromArgb(255, 187, 190, 169),
                    ControlColorL = Color.FromArgb(255, 71, 136, 94),
                    ControlColorD = Color.FromArgb(255, 71, 136, 94),
                    BackColorL = Color.FromArgb(255, 187, 190, 169),
                    BackColorD = Color.FromArgb(255, 10, 54, 67)
                }
            },
            {
                ThemeType.And,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 80, 85, 107),
                    ForeColorD = Color.FromArgb(255, 80, 85, 107),
                    Fore2ColorL = Color.FromArgb(255, 77, 147, 139),
                    Fore2ColorD = Color.FromArgb(255, 139, 229, 238),
                    GuageColorL = Color.FromArgb(255, 38, 38, 38),
                    GuageColorD = Color.FromArgb(255, 221, 230, 227),
                    ControlColorL = Color.FromArgb(255, 183, 205, 218),
                    ControlColorD = Color.FromArgb(255, 183, 205, 218),
                    BackColorL = Color.FromArgb(255, 221, 230, 227),
                    BackColorD = Color.FromArgb(255, 38, 38, 38)
                }
            },
            {
                ThemeType.Kamomi,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 173, 147, 54),
                    ForeColorD = Color.FromArgb(255, 173, 147, 54),
                    Fore2ColorL = Color.FromArgb(255, 131, 64, 37),
                    Fore2ColorD = Color.FromArgb(255, 233, 226, 73),
                    GuageColorL = Color.FromArgb(255, 133, 62, 40),
                    GuageColorD = Color.FromArgb(255, 242, 233, 226),
                    ControlColorL = Color.FromArgb(255, 212, 235, 65),
                    ControlColorD = Color.FromArgb(255, 212, 235, 65),
                    BackColorL = Color.FromArgb(255, 242, 233, 226),
                    BackColorD = Color.FromArgb(255, 133, 62, 40)
                }
            },
            {
                ThemeType.Kanade,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 98, 100, 123),
                    ForeColorD = Color.FromArgb(255, 98, 100, 123),
                    Fore2ColorL = Color.FromArgb(255, 75, 133, 134),
                    Fore2ColorD = Color.FromArgb(255, 103, 193, 183),
                    GuageColorL = Color.FromArgb(255, 52, 54, 75),
                    GuageColorD = Color.FromArgb(255, 235, 230, 234),
                    ControlColorL = Color.FromArgb(255, 149, 208, 192),
                    ControlColorD = Color.FromArgb(255, 149, 208, 192),
                    BackColorL = Color.FromArgb(255, 235, 230, 234),
                    BackColorD = Color.FromArgb(255, 52, 54, 75)
                }
            },
            {
                ThemeType.Kisaki,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 160, 254, 228),
                    ForeColorD = Color.FromArgb(255, 160, 254, 228),
                    Fore2ColorL = Color.FromArgb(255, 157, 240, 255),
                    Fore2ColorD = Color.FromArgb(255, 249, 248, 246),
                    GuageColorL = Color.FromArgb(255, 253, 94, 114),
                    GuageColorD = Color.FromArgb(255, 251, 153, 154),
                    ControlColorL = Color.FromArgb(255, 243, 168, 180),
                    ControlColorD = Color.FromArgb(255, 243, 168, 180),
                    BackColorL = Color.FromArgb(255, 251, 153, 154),
                    BackColorD = Color.FromArgb(255, 253, 94, 114)
                }
            },
            {
                ThemeType.Fuma,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 77, 25, 38),
                    ForeColorD = Color.FromArgb(255, 77, 25, 38),
                    Fore2ColorL = Color.FromArgb(255, 239, 229, 254),
                    Fore2ColorD = Color.FromArgb(255, 247, 237, 227),
                    GuageColorL = Color.FromArgb(255, 133, 141, 92),
                    GuageColorD = Color.FromArgb(255, 168, 159, 160),
                    ControlColorL = Color.FromArgb(255, 156, 141, 169),
                    ControlColorD = Color.FromArgb(255, 156, 141, 169),
                    BackColorL = Color.FromArgb(255, 168, 159, 160),
                    BackColorD = Color.FromArgb(255, 133, 141, 92)
                }
            },
            {
                ThemeType.Komori,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 71, 24, 70),
                    ForeColorD = Color.FromArgb(255, 71, 24, 70),
                    Fore2ColorL = Color.FromArgb(255, 58, 62, 47),
                    Fore2ColorD = Color.FromArgb(255, 251, 241, 239),
                    GuageColorL = Color.FromArgb(255, 195, 33, 44),
                    GuageColorD = Color.FromArgb(255, 224, 212, 198),
                    ControlColorL = Color.FromArgb(255, 251, 160, 63),
                    ControlColorD = Color.FromArgb(255, 251, 160, 63),
                    BackColorL = Color.FromArgb(255, 224, 212, 198),
                    BackColorD = Color.FromArgb(255, 195, 33, 44)
                }
            },
            {
                ThemeType.Kazami,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 250, 233, 225),
                    ForeColorD = Color.FromArgb(255, 250, 233, 225),
                    Fore2ColorL = Color.FromArgb(255, 56, 61, 99),
                    Fore2ColorD = Color.FromArgb(255, 255, 158, 57),
                    GuageColorL = Color.FromArgb(255, 98, 77, 94),
                    GuageColorD = Color.FromArgb(255, 251, 154, 49),
                    ControlColorL = Color.FromArgb(255, 240, 132, 55),
                    ControlColorD = Color.FromArgb(255, 240, 132, 55),
                    BackColorL = Color.FromArgb(255, 251, 154, 49),
                    BackColorD = Color.FromArgb(255, 98, 77, 94)
                }
            },
            {
                ThemeType.Yunohara,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 254, 237, 229),
                    ForeColorD = Color.FromArgb(255, 254, 237, 229),
                    Fore2ColorL = Color.FromArgb(255, 95, 79, 80),
                    Fore2ColorD = Color.FromArgb(255, 224, 135, 153),
                    GuageColorL = Color.FromArgb(255, 61, 75, 101),
                    GuageColorD = Color.FromArgb(255, 206, 180, 143),
                    ControlColorL = Color.FromArgb(255, 161, 105, 69),
                    ControlColorD = Color.FromArgb(255, 161, 105, 69),
                    BackColorL = Color.FromArgb(255, 206, 180, 143),
                    BackColorD = Color.FromArgb(255, 61, 75, 101)
                }
            },
            {
                ThemeType.Ryugasaki,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 159, 209, 208),
                    ForeColorD = Color.FromArgb(255, 159, 209, 208),
                    Fore2ColorL = Color.FromArgb(255, 246, 231, 228),
                    Fore2ColorD = Color.FromArgb(255, 213, 207, 221),
                    GuageColorL = Color.FromArgb(255, 59, 56, 77),
                    GuageColorD = Color.FromArgb(255, 174, 57, 84),
                    ControlColorL = Color.FromArgb(255, 200, 22, 29),
                    ControlColorD = Color.FromArgb(255, 200, 22, 29),
                    BackColorL = Color.FromArgb(255, 205, 47, 51),
                    BackColorD = Color.FromArgb(255, 59, 56, 77)
                }
            },
            {
                ThemeType.Shishio,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 236, 219),
                    ForeColorD = Color.FromArgb(255, 255, 236, 219),
                    Fore2ColorL = Color.FromArgb(255, 213, 52, 83),
                    Fore2ColorD = Color.FromArgb(255, 150, 150, 150),
                    GuageColorL = Color.FromArgb(255, 52, 52, 52),
                    GuageColorD = Color.FromArgb(255, 37, 146, 140),
                    ControlColorL = Color.FromArgb(255, 46, 182, 170),
                    ControlColorD = Color.FromArgb(255, 46, 182, 170),
                    BackColorL = Color.FromArgb(255, 37, 146, 140),
                    BackColorD = Color.FromArgb(255, 52, 52, 52)
                }
            },
            {
                ThemeType.Kojo,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 253, 230, 212),
                    ForeColorD = Color.FromArgb(255, 253, 230, 212),
                    Fore2ColorL = Color.FromArgb(255, 58, 58, 58),
                    Fore2ColorD = Color.FromArgb(255, 147, 218, 210),
                    GuageColorL = Color.FromArgb(255, 48, 44, 43),
                    GuageColorD = Color.FromArgb(255, 199, 164, 246),
                    ControlColorL = Color.FromArgb(255, 144, 112, 174),
                    ControlColorD = Color.FromArgb(255, 144, 112, 174),
                    BackColorL = Color.FromArgb(255, 199, 164, 246),
                    BackColorD = Color.FromArgb(255, 48, 44, 43)
                }
            },
            {
                ThemeType.Shiromiya,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 218, 60, 197),
                    ForeColorD = Color.FromArgb(255, 218, 60, 197),
                    Fore2ColorL = Color.FromArgb(255, 85, 74, 72),
                    Fore2ColorD = Color.FromArgb(255, 249, 240, 225),
                    GuageColorL = Color.FromArgb(255, 30, 26, 25),
                    GuageColorD = Color.FromArgb(255, 250, 247, 242),
                    ControlColorL = Color.FromArgb(255, 247, 251, 254),
                    ControlColorD = Color.FromArgb(255, 247, 251, 254),
                    BackColorL = Color.FromArgb(255, 250, 247, 242),
                    BackColorD = Color.FromArgb(255, 30, 26, 25)
                }
            },
            {
                ThemeType.Hashiba,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 250, 244),
                    ForeColorD = Color.FromArgb(255, 255, 250, 244),
                    Fore2ColorL = Color.FromArgb(255, 83, 54, 58),
                    Fore2ColorD = Color.FromArgb(255, 195, 232, 137),
                    GuageColorL = Color.FromArgb(255, 58, 72, 47),
                    GuageColorD = Color.FromArgb(255, 115, 163, 64),
                    ControlColorL = Color.FromArgb(255, 165, 194, 127),
                    ControlColorD = Color.FromArgb(255, 165, 194, 127),
                    BackColorL = Color.FromArgb(255, 115, 163, 64),
                    BackColorD = Color.FromArgb(255, 58, 72, 47)
                }
            },
            {
                ThemeType.Haibara,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 241, 226),
                    ForeColorD = Color.FromArgb(255, 255, 241, 226),
                    Fore2ColorL = Color.FromArgb(255, 252, 253, 245),
                    Fore2ColorD = Color.FromArgb(255, 252, 253, 245),
                    GuageColorL = Color.FromArgb(255, 58, 45, 75),
                    GuageColorD = Color.FromArgb(255, 156, 10, 153),
                    ControlColorL = Color.FromArgb(255, 187, 101, 210),
                    ControlColorD = Color.FromArgb(255, 187, 101, 210),
                    BackColorL = Color.FromArgb(255, 156, 10, 153),
                    BackColorD = Color.FromArgb(255, 58, 45, 75)
                }
            },
            {
                ThemeType.Momono,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 241, 226),
                    ForeColorD = Color.FromArgb(255, 255, 241, 226),
                    Fore2ColorL = Color.FromArgb(255, 215, 62, 82),
                    Fore2ColorD = Color.FromArgb(255, 252, 243, 238),
                    GuageColorL = Color.FromArgb(255, 234, 132, 153),
                    GuageColorD = Color.FromArgb(255, 255, 210, 213),
                    ControlColorL = Color.FromArgb(255, 248, 106, 118),
                    ControlColorD = Color.FromArgb(255, 248, 106, 118),
                    BackColorL = Color.FromArgb(255, 255, 210, 213),
                    BackColorD = Color.FromArgb(255, 234, 132, 153)
                }
            },
            {
                ThemeType.Seshima,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 255, 255),
                    ForeColorD = Color.FromArgb(255, 255, 255, 255),
                    Fore2ColorL = Color.FromArgb(255, 59, 57, 58),
                    Fore2ColorD = Color.FromArgb(255, 243, 201, 205),
                    GuageColorL = Color.FromArgb(255, 172, 31, 47),
                    GuageColorD = Color.FromArgb(255, 243, 219, 191),
                    ControlColorL = Color.FromArgb(255, 157, 54, 54),
                    ControlColorD = Color.FromArgb(255, 157, 54, 54),
                    BackColorL = Color.FromArgb(255, 243, 219, 191),
                    BackColorD = Color.FromArgb(255, 172, 31, 47)
                }
            },
            {
                ThemeType.Hira,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 254, 236, 232),
                    ForeColorD = Color.FromArgb(255, 254, 236, 232),
                    Fore2ColorL = Color.FromArgb(255, 77, 56, 75),
                    Fore2ColorD = Color.FromArgb(255, 254, 223, 156),
                    GuageColorL = Color.FromArgb(255, 56, 34, 47),
                    GuageColorD = Color.FromArgb(255, 252, 163, 167),
                    ControlColorL = Color.FromArgb(255, 234, 153, 143),
                    ControlColorD = Color.FromArgb(255, 234, 153, 143),
                    BackColorL = Color.FromArgb(255, 252, 163, 167),
                    BackColorD = Color.FromArgb(255, 56, 34, 47)
                }
            },
            {
                ThemeType.Ooura,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 238, 221, 27),
                    ForeColorD = Color.FromArgb(255, 238, 221, 27),
                    Fore2ColorL = Color.FromArgb(255, 255, 247, 234),
                    Fore2ColorD = Color.FromArgb(255, 255, 247, 234),
                    GuageColorL = Color.FromArgb(255, 56, 59, 52),
                    GuageColorD = Color.FromArgb(255, 61, 103, 127),
                    ControlColorL = Color.FromArgb(255, 44, 99, 122),
                    ControlColorD = Color.FromArgb(255, 44, 99, 122),
                    BackColorL = Color.FromArgb(255, 61, 103, 127),
                    BackColorD = Color.FromArgb(255, 56, 59, 52)
                }
            },
            {
                ThemeType.Konan,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 104, 137, 56),
                    ForeColorD = Color.FromArgb(255, 104, 137, 56),
                    Fore2ColorL = Color.FromArgb(255, 52, 50, 55),
                    Fore2ColorD = Color.FromArgb(255, 255, 242, 234),
                    GuageColorL = Color.FromArgb(255, 73, 70, 77),
                    GuageColorD = Color.FromArgb(255, 184, 168, 142),
                    ControlColorL = Color.FromArgb(255, 255, 232, 147),
                    ControlColorD = Color.FromArgb(255, 255, 232, 147),
                    BackColorL = Color.FromArgb(255, 184, 168, 142),
                    BackColorD = Color.FromArgb(255, 73, 70, 77)
                }
            },
            {
                ThemeType.Tsukinoki,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 168, 134, 133),
                    ForeColorD = Color.FromArgb(255, 168, 134, 133),
                    Fore2ColorL = Color.FromArgb(255, 95, 55, 64),
                    Fore2ColorD = Color.FromArgb(255, 155, 215, 203),
                    GuageColorL = Color.FromArgb(255, 88, 57, 65),
                    GuageColorD = Color.FromArgb(255, 252, 252, 240),
                    ControlColorL = Color.FromArgb(255, 117, 197, 181),
                    ControlColorD = Color.FromArgb(255, 117, 197, 181),
                    BackColorL = Color.FromArgb(255, 252, 252, 240),
                    BackColorD = Color.FromArgb(255, 88, 57, 65)
                }
            },
            {
                ThemeType.Oinomori,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 253, 249, 250),
                    ForeColorD = Color.FromArgb(255, 253, 249, 250),
                    Fore2ColorL = Color.FromArgb(255, 68, 68, 68),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 52, 50, 90),
                    GuageColorD = Color.FromArgb(255, 247, 193, 206),
                    ControlColorL = Color.FromArgb(255, 230, 118, 150),
                    ControlColorD = Color.FromArgb(255, 230, 118, 150),
                    BackColorL = Color.FromArgb(255, 247, 193, 206),
                    BackColorD = Color.FromArgb(255, 52, 50, 90)
                }
            },
            {
                ThemeType.Hebiyoi,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 234, 217, 210),
                    ForeColorD = Color.FromArgb(255, 234, 217, 210),
                    Fore2ColorL = Color.FromArgb(255, 65, 66, 68),
                    Fore2ColorD = Color.FromArgb(255, 187, 187, 187),
                    GuageColorL = Color.FromArgb(255, 65, 63, 64),
                    GuageColorD = Color.FromArgb(255, 178, 186, 233),
                    ControlColorL = Color.FromArgb(255, 104, 121, 186),
                    ControlColorD = Color.FromArgb(255, 104, 121, 186),
                    BackColorL = Color.FromArgb(255, 178, 186, 233),
                    BackColorD = Color.FromArgb(255, 65, 63, 64)
                }
            },
            {
                ThemeType.Amaui,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 31, 9, 94),
                    ForeColorD = Color.FromArgb(255, 31, 9, 94),
                    Fore2ColorL = Color.FromArgb(255, 132, 123, 204),
                    Fore2ColorD = Color.FromArgb(255, 245, 244, 250),
                    GuageColorL = Color.FromArgb(255, 149, 165, 199),
                    GuageColorD = Color.FromArgb(255, 193, 213, 224),
                    ControlColorL = Color.FromArgb(255, 187, 220, 244),
                    ControlColorD = Color.FromArgb(255, 187, 220, 244),
                    BackColorL = Color.FromArgb(255, 193, 213, 224),
                    BackColorD = Color.FromArgb(255, 149, 165, 199)
                }
            },
            {
                ThemeType.Ina,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 255, 240, 241),
                    ForeColorD = Color.FromArgb(255, 255, 240, 241),
                    Fore2ColorL = Color.FromArgb(255, 78, 65, 75),
                    Fore2ColorD = Color.FromArgb(255, 255, 198, 255),
                    GuageColorL = Color.FromArgb(255, 79, 63, 74),
                    GuageColorD = Color.FromArgb(255, 220, 205, 228),
                    ControlColorL = Color.FromArgb(255, 218, 180, 212),
                    ControlColorD = Color.FromArgb(255, 218, 180, 212),
                    BackColorL = Color.FromArgb(255, 220, 205, 228),
                    BackColorD = Color.FromArgb(255, 79, 63, 74)
                }
            },
            {
                ThemeType.Hinata,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 123, 41, 47),
                    ForeColorD = Color.FromArgb(255, 123, 41, 47),
                    Fore2ColorL = Color.FromArgb(255, 108, 68, 69),
                    Fore2ColorD = Color.FromArgb(255, 255, 248, 245),
                    GuageColorL = Color.FromArgb(255, 102, 27, 34),
                    GuageColorD = Color.FromArgb(255, 253, 237, 211),
                    ControlColorL = Color.FromArgb(255, 243, 221, 109),
                    ControlColorD = Color.FromArgb(255, 243, 221, 109),
                    BackColorL = Color.FromArgb(255, 253, 237, 211),
                    BackColorD = Color.FromArgb(255, 102, 27, 34)
                }
            },
            {
                ThemeType.Amatsuna,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 84, 161, 105),
                    ForeColorD = Color.FromArgb(255, 84, 161, 105),
                    Fore2ColorL = Color.FromArgb(255, 54, 46, 57),
                    Fore2ColorD = Color.FromArgb(255, 255, 233, 227),
                    GuageColorL = Color.FromArgb(255, 74, 62, 74),
                    GuageColorD = Color.FromArgb(255, 234, 218, 203),
                    ControlColorL = Color.FromArgb(255, 217, 237, 189),
                    ControlColorD = Color.FromArgb(255, 217, 237, 189),
                    BackColorL = Color.FromArgb(255, 234, 218, 203),
                    BackColorD = Color.FromArgb(255, 74, 62, 74)
                }
            },
            {
                ThemeType.Kasukane,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 23, 134, 224),
                    ForeColorD = Color.FromArgb(255, 23, 134, 224),
                    Fore2ColorL = Color.FromArgb(255, 22, 57, 125),
                    Fore2ColorD = Color.FromArgb(255, 123, 246, 254),
                    GuageColorL = Color.FromArgb(255, 51, 72, 127),
                    GuageColorD = Color.FromArgb(255, 238, 241, 246),
                    ControlColorL = Color.FromArgb(255, 152, 214, 242),
                    ControlColorD = Color.FromArgb(255, 152, 214, 242),
                    BackColorL = Color.FromArgb(255, 238, 241, 246),
                    BackColorD = Color.FromArgb(255, 51, 72, 127)
                }
            },
            {
                ThemeType.Uruwashi,
                new Theme
                {
                    ForeColorL = Color.FromArgb(255, 250, 247, 54),
                    ForeColorD = Color.FromArgb(255, 250, 247, 54),
                    Fore2ColorL = Color.FromArgb(255, 255, 243, 243),
                    Fore2ColorD = Color.FromArgb(255, 72, 190, 216),
                    GuageColorL = Color.FromArgb(255, 89, 54, 146),
                    GuageColorD = Color.FromArgb(255, 152, 105, 159),
                    ControlColorL = Color.FromArgb(255, 153, 102, 153),
                    ControlColorD = Color.FromArgb(255, 153, 102, 153),
                    BackColorL = Color.FromArgb(255, 152, 105, 159),
                    BackColorD = Color.FromArgb(255, 89, 54, 146)
                }
            },
        };
    }
}
