/*
 * Shows a fixed-size, read-only dialog of the viewer's shortcut commands, each with its keyboard
 * and mouse bindings. The constructor reads the current theme and dark flag into fields and
 * darkens or lightens the title bar through the Desktop Window Manager. It then recolors the form,
 * and only after that fills every row from the shortcut dictionary. That order matters because
 * each keyboard and mouse row is initialised with the cached theme and dark flag. The command
 * column (groupBox3) is not recolored, so it keeps its designer colors.
 */
using D4Viewer.Models;
using D4Viewer.Contract;
using D4Viewer.Control;
using System.Runtime.InteropServices;
using System;

namespace D4Viewer.Views;

public partial class ShortcutViewDialog : Form
{
  /// <summary>
  /// Window attribute id passed to DwmSetWindowAttribute in UpdateMode, with a 4-byte value of 1 or
  /// 0 taken from the dark flag.
  /// </summary>
  private const uint DWMWA_USE_IMMERSIVE_DARK_MODE = 20;

  /// <summary>
  /// Set once in the constructor. SetPanel reads it with the null-forgiving operator, so it must be
  /// assigned before Init runs.
  /// </summary>
  private Theme? _theme;
  private bool _isDark;

  /// <summary>
  /// Both models are read here only; later changes to the theme or the shortcuts do not reach an
  /// open dialog.
  /// </summary>
  public ShortcutViewDialog(ShortcutModel model, ThemeModel themeModel)
  {
    InitializeComponent();

    StartPosition = FormStartPosition.CenterParent;

    _theme = themeModel.GetCurrentTheme();
    _isDark = themeModel.IsDark;
    UpdateMode(_isDark);
    UpdateTheme(_theme, _isDark);
    Init(model.Shortcut);
  }

  /// <summary>
  /// The indexer throws KeyNotFoundException if any of these thirteen operation types is absent
  /// from the dictionary. Keys beyond these are ignored.
  /// </summary>
  private void Init(IReadOnlyDictionary<ShortcutOperationType, Shortcut> dic)
  {
    SetPanel(ctrlNextPage, dic[ShortcutOperationType.NextPage]);
    SetPanel(ctrlPrevPage, dic[ShortcutOperationType.PrevPage]);
    SetPanel(ctrlNextSinglePage, dic[ShortcutOperationType.NextSinglePage]);
    SetPanel(ctrlPrevSinglePage, dic[ShortcutOperationType.PrevSinglePage]);
    SetPanel(ctrlTopPage, dic[ShortcutOperationType.TopPage]);
    SetPanel(ctrlBottomPage, dic[ShortcutOperationType.BottomPage]);
    SetPanel(ctrlNextBookmark, dic[ShortcutOperationType.NextBookmark]);
    SetPanel(ctrlPrevBookmark, dic[ShortcutOperationType.PrevBookmark]);
    SetPanel(ctrlNextInnerArchive, dic[ShortcutOperationType.NextInnerArchive]);
    SetPanel(ctrlPrevInnerArchive, dic[ShortcutOperationType.PrevInnerArchive]);
    SetPanel(ctrlNextFile, dic[ShortcutOperationType.NextFile]);
    SetPanel(ctrlPrevFile, dic[ShortcutOperationType.PrevFile]);
    SetPanel(ctrlSwitching, dic[ShortcutOperationType.SwitchingPageDisplay]);
  }

  /// <summary>
  /// The command cell gets the whole item. The switch uses item.Type, not the control passed in, to
  /// pick the keyboard and mouse pair, so a type with no case leaves those rows untouched. The !
  /// only silences the compiler: a null Keyboard or Mouse still reaches the row's Init.
  /// </summary>
  private void SetPanel(ShortcutViewControl control, Shortcut item)
  {
    control.Init(item);

    switch (item.Type)
    {
      case ShortcutOperationType.NextPage:
        kNextPage.Init(item.Keyboard!, _theme!, _isDark);
        mNextPage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.PrevPage:
        kPrevPage.Init(item.Keyboard!, _theme!, _isDark);
        mPrevPage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.NextSinglePage:
        kNextSinglePage.Init(item.Keyboard!, _theme!, _isDark);
        mNextSinglePage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.PrevSinglePage:
        kPrevSinglePage.Init(item.Keyboard!, _theme!, _isDark);
        mPrevSinglePage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.TopPage:
        kTopPage.Init(item.Keyboard!, _theme!, _isDark);
        mTopPage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.BottomPage:
        kBottomPage.Init(item.Keyboard!, _theme!, _isDark);
        mBottomPage.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.NextBookmark:
        kNextBookmark.Init(item.Keyboard!, _theme!, _isDark);
        mNextBookmark.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.PrevBookmark:
        kPrevBookmark.Init(item.Keyboard!, _theme!, _isDark);
        mPrevBookmark.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.NextInnerArchive:
        kNextInnerArchive.Init(item.Keyboard!, _theme!, _isDark);
        mNextInnerArchive.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.PrevInnerArchive:
        kPrevInnerArchive.Init(item.Keyboard!, _theme!, _isDark);
        mPrevInnerArchive.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.NextFile:
        kNextFile.Init(item.Keyboard!, _theme!, _isDark);
        mNextFile.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.PrevFile:
        kPrevFile.Init(item.Keyboard!, _theme!, _isDark);
        mPrevFile.Init(item.Mouse!, _theme!, _isDark);
        break;
      case ShortcutOperationType.SwitchingPageDisplay:
        kSwitching.Init(item.Keyboard!, _theme!, _isDark);
        mSwitching.Init(item.Mouse!, _theme!, _isDark);
        break;
    }
  }

  private void UpdateMode(bool isDark)
  {
    // true becomes 1 and false becomes 0; it is passed by reference with its size of 4 bytes.
    var dark = Convert.ToInt32(isDark);
    // Reading Handle creates the window handle if it does not exist yet, which lets this run in
    // the constructor before the dialog is shown.
    DwmSetWindowAttribute(new HandleRef(this, Handle), DWMWA_USE_IMMERSIVE_DARK_MODE, ref dark, sizeof(int));
  }

  private void UpdateTheme(Theme theme, bool isDark)
  {
    // Each role picks its D variant when dark and its L variant otherwise; for example, isDark
    // false gives ForeColorL.
    var foreColor = isDark ? theme.ForeColorD : theme.ForeColorL;
    var controlColor = isDark ? theme.ControlColorD : theme.ControlColorL;
    var backColor = isDark ? theme.BackColorD : theme.BackColorL;
    var guageColor = isDark ? theme.GuageColorD : theme.GuageColorL;

    // タイトルバー以下更新
    BackColor = controlColor;

    // Both binding group boxes get the control color as background and the fore color for their
    // captions.
    groupBox1.BackColor = controlColor;
    groupBox1.ForeColor = foreColor;

    groupBox2.BackColor = controlColor;
    groupBox2.ForeColor = foreColor;

    // Headers and command cells use an inverted scheme: the gauge color as fill and the theme's
    // back color as text.
    label1.BackColor = guageColor;
    label1.ForeColor = backColor;

    label2.BackColor = guageColor;
    label2.ForeColor = backColor;

    label3.BackColor = guageColor;
    label3.ForeColor = backColor;

    label4.BackColor = guageColor;
    label4.ForeColor = backColor;

    label5.BackColor = guageColor;
    label5.ForeColor = backColor;

    ctrlNextFile.BackColor = guageColor;
    ctrlNextFile.ForeColor = backColor;

    ctrlPrevFile.BackColor = guageColor;
    ctrlPrevFile.ForeColor = backColor;

    ctrlNextInnerArchive.BackColor = guageColor;
    ctrlNextInnerArchive.ForeColor = backColor;

    ctrlPrevInnerArchive.BackColor = guageColor;
    ctrlPrevInnerArchive.ForeColor = backColor;

    ctrlNextBookmark.BackColor = guageColor;
    ctrlNextBookmark.ForeColor = backColor;

    ctrlPrevBookmark.BackColor = guageColor;
    ctrlPrevBookmark.ForeColor = backColor;

    ctrlNextPage.BackColor = guageColor;
    ctrlNextPage.ForeColor = backColor;

    ctrlPrevPage.BackColor = guageColor;
    ctrlPrevPage.ForeColor = backColor;

    ctrlNextSinglePage.BackColor = guageColor;
    ctrlNextSinglePage.ForeColor = backColor;

    ctrlPrevSinglePage.BackColor = guageColor;
    ctrlPrevSinglePage.ForeColor = backColor;

    ctrlSwitching.BackColor = guageColor;
    ctrlSwitching.ForeColor = backColor;

    ctrlTopPage.BackColor = guageColor;
    ctrlTopPage.ForeColor = backColor;

    ctrlBottomPage.BackColor = guageColor;
    ctrlBottomPage.ForeColor = backColor;
  }

  private void groupBox2_Enter(object sender, EventArgs e)
  {

  }

  /// <summary>
  /// P/Invoke into dwmapi.dll. The int result is an HRESULT, and UpdateMode does not read it.
  /// </summary>
  [DllImport("dwmapi.dll")]
  private static extern int DwmSetWindowAttribute(
      HandleRef hwnd,
      uint attribute,
      ref int attributeValue,
      uint attributeValueSize);
}
