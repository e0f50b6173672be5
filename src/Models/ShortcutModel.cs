/*
 * Keeps the viewer's table of keyboard and mouse shortcuts, one Shortcut per
 * ShortcutOperationType, and answers whether an input event triggers a given operation.
 * Construction loads the table from the API and, when that yields nothing, seeds the server with a
 * built-in default set through the create endpoint. The per-operation methods all funnel into one
 * of two Run overloads, which look up the operation and hand the event to its Shortcut; an
 * operation absent from the table never matches. Every successful, non-empty API reply replaces
 * the whole table with the returned list, so after such a reply the table mirrors what the server
 * sent back.
 */
using D4Viewer.Api;
using D4Viewer.Contract;
using System.Windows.Forms;

namespace D4Viewer.Models
{
	/// <summary>
	/// Constructing an instance makes one or two API calls before it returns, so the table is
	/// populated, or left empty, by the time any Run wrapper can be called.
	/// </summary>
	public class ShortcutModel
	{

		/// <summary>
		/// Returns whichever dictionary the field holds now; a reference taken before a reload
		/// points at the old dictionary, which the reload empties with Clear before swapping in the
		/// new one.
		/// </summary>
		public IReadOnlyDictionary<ShortcutOperationType, Shortcut> Shortcut => _shortcut;


		/// <summary>
		/// Built-in bindings for 13 operations, sent to the server only by the constructor's
		/// seeding step and by the parameterless UpdateList. Where RightOnly is false the two
		/// bindings differ and mirror each other (NextFile keyboard: RightBinding Left arrow,
		/// LeftBinding Right arrow); where it is true both bindings are identical. Several pairs
		/// share a key and differ only in the first ShortcutCommand flag: Left/Right for NextFile
		/// and NextPage, Up for NextInnerArchive and NextSinglePage, Home for NextBookmark and
		/// TopPage, XButton2 for NextFile and TopPage, "Plus" for NextBookmark and NextPage.
		/// Changing that flag on one member would give two operations the same binding.
		/// </summary>
		readonly Dictionary<ShortcutOperationType, Shortcut> _defaultShortcut = new()
		{
			{ ShortcutOperationType.NextFile, new Shortcut()
				{
					Type = ShortcutOperationType.NextFile,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.Left.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.Right.ToString()),
						RightOnly = false,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, MouseButtons.XButton2.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, MouseButtons.XButton2.ToString()),
						RightOnly = true,
					},
				}
			} ,
			{ ShortcutOperationType.PrevFile, new Shortcut()
				{
					Type = ShortcutOperationType.PrevFile,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.Right.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.Left.ToString()),
						RightOnly = false,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, MouseButtons.XButton1.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, MouseButtons.XButton1.ToString()),
						RightOnly = true,
					},
				}
			},
			{ ShortcutOperationType.NextInnerArchive, new Shortcut()
				{
					Type = ShortcutOperationType.NextInnerArchive,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.Up.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.Up.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, MouseButtons.Left.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, MouseButtons.Right.ToString()),
						RightOnly = false,
					},
				}
			} ,
			{ ShortcutOperationType.PrevInnerArchive, new Shortcut()
				{
					Type = ShortcutOperationType.PrevInnerArchive,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.Down.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.Down.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, MouseButtons.Right.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, MouseButtons.Left.ToString()),
						RightOnly = false,
					},
				}
			} ,
			{ ShortcutOperationType.NextBookmark, new Shortcut()
				{
					Type = ShortcutOperationType.NextBookmark,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.Home.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.Home.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, "Plus"),
						LeftBinding = new ShortcutCommand(true, false, false, "Plus"),
						RightOnly = true,
					},
				}
			} ,
			{ ShortcutOperationType.PrevBookmark, new Shortcut()
				{
					Type = ShortcutOperationType.PrevBookmark,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(true, false, false, Keys.End.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, Keys.End.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, "Minus"),
						LeftBinding = new ShortcutCommand(true, false, false, "Minus"),
						RightOnly = true,
					},
				}
			},
			{ ShortcutOperationType.NextPage, new Shortcut()
				{
					Type = ShortcutOperationType.NextPage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Left.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Right.ToString()),
						RightOnly = false,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, "Plus"),
						LeftBinding = new ShortcutCommand(false, false, false, "Plus"),
						RightOnly = true,
					},
				}
			} ,
			{ ShortcutOperationType.PrevPage, new Shortcut()
				{
					Type = ShortcutOperationType.PrevPage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Right.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Left.ToString()),
						RightOnly = false,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, "Minus"),
						LeftBinding = new ShortcutCommand(false, false, false, "Minus"),
						RightOnly = true,
					},
				}
			} ,
			{ ShortcutOperationType.NextSinglePage, new Shortcut()
				{
					Type = ShortcutOperationType.NextSinglePage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Up.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Up.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, MouseButtons.Left.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, MouseButtons.Right.ToString()),
						RightOnly = false,
					},
				}
			} ,
			{ ShortcutOperationType.PrevSinglePage, new Shortcut()
				{
					Type = ShortcutOperationType.PrevSinglePage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Down.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Down.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, MouseButtons.Right.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, MouseButtons.Left.ToString()),
						RightOnly = false,
					},
				}
			} ,
			{ ShortcutOperationType.SwitchingPageDisplay, new Shortcut()
				{
					Type = ShortcutOperationType.SwitchingPageDisplay,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Space.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Space.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(false, false, false, MouseButtons.Middle.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, MouseButtons.Middle.ToString()),
						RightOnly = true,
					},
				}
			},
			{ ShortcutOperationType.TopPage, new Shortcut()
				{
					Type = ShortcutOperationType.TopPage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.Home.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.Home.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, MouseButtons.XButton2.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, MouseButtons.XButton2.ToString()),
						RightOnly = true,
					},
				}
			} ,
			{ ShortcutOperationType.BottomPage, new Shortcut()
				{
					Type = ShortcutOperationType.BottomPage,
					Keyboard = new ShortcutItem(ShortcutCategory.Keyboard)
					{
						RightBinding = new ShortcutCommand(false, false, false, Keys.End.ToString()),
						LeftBinding = new ShortcutCommand(false, false, false, Keys.End.ToString()),
						RightOnly = true,
					},
					Mouse = new ShortcutItem(ShortcutCategory.Mouse)
					{
						RightBinding = new ShortcutCommand(true, false, false, MouseButtons.XButton1.ToString()),
						LeftBinding = new ShortcutCommand(true, false, false, MouseButtons.XButton1.ToString()),
						RightOnly = true,
					},
				}
			},
		};

		/// <summary>
		/// Starts empty and stays empty if both the load and the create call fail or return no
		/// items, in which case every Run overload returns false.
		/// </summary>
		Dictionary<ShortcutOperationType, Shortcut> _shortcut = [];


		public ShortcutModel()
		{
			// The returned response is ignored here; only the side effect on _shortcut matters for
			// the check below.
			GetList();

			// A zero count covers both a failed call and a successful empty list, because GetList
			// leaves the field untouched in either case.
			if (_shortcut.Count == 0)
			{
				// The table is rebuilt from the server's reply, not from the defaults directly, so
				// if this call fails too the table stays empty.
				CreateList(_defaultShortcut.Values.ToList());
			}
		}


		/// <summary>
		/// Resolves a keyboard event against one operation's bindings; the dir flag is passed
		/// through unchanged and its meaning is decided by Shortcut.Run.
		/// </summary>
		private bool Run(ShortcutOperationType type, KeyEventArgs e, bool dir)
		{
			// Without this guard the indexer below would throw KeyNotFoundException for an
			// operation the server did not return.
			if (!_shortcut.ContainsKey(type))
			{
				return false;
			}

			return _shortcut[type].Run(e, dir);
		}

		/// <summary>
		/// One thin wrapper per operation so callers can test a key event without naming the enum
		/// value; each returns whatever Run returns.
		/// </summary>
		public bool NextFile(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.NextFile, e, dir);
		public bool PrevFile(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.PrevFile, e, dir);
		public bool NextInnerArchive(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.NextInnerArchive, e, dir);
		public bool PrevInnerArchive(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.PrevInnerArchive, e, dir);
		public bool NextBookmark(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.NextBookmark, e, dir);
		public bool PrevBookmark(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.PrevBookmark, e, dir);
		public bool NextPage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.NextPage, e, dir);
		public bool PrevPage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.PrevPage, e, dir);
		public bool NextSinglePage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.NextSinglePage, e, dir);
		public bool PrevSinglePage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.PrevSinglePage, e, dir);
		public bool SwitchingPageDisplay(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.SwitchingPageDisplay, e, dir);
		public bool TopPage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.TopPage, e, dir);
		public bool BottomPage(KeyEventArgs e, bool dir) => Run(ShortcutOperationType.BottomPage, e, dir);



		/// <summary>
		/// Mouse counterpart of the keyboard Run; the modifier keys come in separately as mod
		/// because WinForms MouseEventArgs carries no modifier state, and delta is forwarded as
		/// given.
		/// </summary>
		private bool Run(ShortcutOperationType type, MouseEventArgs e, bool dir, Keys mod, int delta)
		{
			if (!_shortcut.ContainsKey(type))
			{
				return false;
			}

			// Same guard-then-delegate pattern as the keyboard overload, so a missing operation
			// yields false here too.
			return _shortcut[type].Run(e, dir, mod, delta);
		}

		/// <summary>
		/// delta defaults to 0, so callers that have no delta value can omit it and 0 is forwarded
		/// to Shortcut.Run.
		/// </summary>
		public bool NextFile(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.NextFile, e, dir, mod, delta);
		public bool PrevFile(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.PrevFile, e, dir, mod, delta);
		public bool NextInnerArchive(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.NextInnerArchive, e, dir, mod, delta);
		public bool PrevInnerArchive(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.PrevInnerArchive, e, dir, mod, delta);
		public bool NextBookmark(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.NextBookmark, e, dir, mod, delta);
		public bool PrevBookmark(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.PrevBookmark, e, dir, mod, delta);
		public bool NextPage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.NextPage, e, dir, mod, delta);
		public bool PrevPage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.PrevPage, e, dir, mod, delta);
		public bool NextSinglePage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.NextSinglePage, e, dir, mod, delta);
		public bool PrevSinglePage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.PrevSinglePage, e, dir, mod, delta);
		public bool SwitchingPageDisplay(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.SwitchingPageDisplay, e, dir, mod, delta);
		public bool TopPage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.TopPage, e, dir, mod, delta);
		public bool BottomPage(MouseEventArgs e, bool dir, Keys mod, int delta = 0) => Run(ShortcutOperationType.BottomPage, e, dir, mod, delta);



		/// <summary>
		/// Fetches the stored shortcut list and, on a non-empty success, replaces the table; the
		/// raw response is returned either way so callers can inspect failures.
		/// </summary>
		public ApiResponse<List<Shortcut>> GetList()
		{
			var res = new ApiResponse<List<Shortcut>>(Api.Api.Call("shortcut/list"));
			// IsSuccess is tested first, so Value is read only on success; an empty successful
			// list is treated like a failure and keeps the previous table, e.g. a table of 13
			// entries stays at 13.
			if (res.IsSuccess && 0 < res.Value.Count)
			{
				_shortcut.Clear();
				// ToDictionary throws ArgumentException if two returned entries share a Type, and
				// because Clear has already run, such a reply leaves the table empty.
				_shortcut = res.Value.ToDictionary(x => x.Type, x => x);
			}

			return res;
		}

		/// <summary>
		/// Sends the given shortcuts to the create endpoint and adopts the server's returned list
		/// as the new table, using the same success and non-empty rule as GetList.
		/// </summary>
		public ApiResponse<List<Shortcut>> CreateList(List<Shortcut> items)
		{
			var res = new ApiResponse<List<Shortcut>>(Api.Api.Call("shortcut/create/list", new RequestCreateShortcutList(items)));
			if (res.IsSuccess && 0 < res.Value.Count)
			{
				_shortcut.Clear();
				// The table holds what the server returned, which can differ from items; callers
				// wanting the stored result should read Shortcut or the response rather than reuse
				// items.
				_shortcut = res.Value.ToDictionary(x => x.Type, x => x);
			}

			return res;
		}


		/// <summary>
		/// Sends edited shortcuts to the update endpoint; on failure or an empty reply the
		/// in-memory table keeps its previous contents.
		/// </summary>
		public ApiResponse<List<Shortcut>> UpdateList(List<Shortcut> items)
		{
			var res = new ApiResponse<List<Shortcut>>(Api.Api.Call("shortcut/update/list", new RequestUpdateShortcutList(items)));
			if (res.IsSuccess && 0 < res.Value.Count)
			{
				_shortcut.Clear();
				_shortcut = res.Value.ToDictionary(x => x.Type, x => x);
			}

			return res;
		}

		/// <summary>
		/// Resets the stored bindings by sending the built-in defaults to the update endpoint
		/// rather than the create endpoint used during construction, then adopts the reply.
		/// </summary>
		public ApiResponse<List<Shortcut>> UpdateList()
		{
			var res = new ApiResponse<List<Shortcut>>(Api.Api.Call("shortcut/update/list", new RequestUpdateShortcutList(_defaultShortcut.Values.ToList())));
			if (res.IsSuccess && 0 < res.Value.Count)
			{
				_shortcut.Clear();
				// As in the other reload paths, Clear on the old dictionary runs before the new
				// one is assigned, so holders of the earlier reference see it emptied.
				_shortcut = res.Value.ToDictionary(x => x.Type, x => x);
			}

			return res;
		}

	}
}
