/*
 * Shows the EULA full-screen with Agree and Disagree buttons, using Unity's immediate-mode GUI.
 * Start loads the text and calls Setup, which picks optional styles out of the skin's custom
 * styles by name. OnGUI redraws the title, the scrollable text and the buttons every frame while
 * _Visible is true. The player's choice is saved through EULASetting. Disagreeing quits the
 * application; agreeing clears input and switches UiManager to the menu state.
 */
using UnityEngine;

public class UiEULA : MonoBehaviour
{
    private const string GUI_STYLE_AREA		  = "EULAInterface";
    private const string GUI_STYLE_TITLE	  = "EULATitle";
    private const string GUI_STYLE_TEXT		  = "EULAText";
    private const string GUI_STYLE_AGREE	  = "EULAButtonAgree";
    private const string GUI_STYLE_DISAGREE	= "EULAButtonDisagree";

    public bool _Visible = true;

    public GUIContent _Title;
    public TextAsset _TextAsset;
    public GUISkin _Skin;

    /// <summary>
    /// A style left null makes OnGUI fall back to the skin's default control style.
    /// </summary>
    private GUIStyle mAreaStyle = null;
    private GUIStyle mTitleStyle = null;
    private GUIStyle mTextStyle = null;
    private GUIStyle mAgreeButtonStyle = null;
    private GUIStyle mDisagreeButtonStyle = null;

    private string displayText = string.Empty;
    /// <summary>
    /// Set when the skin defines a title style or _Title has text or an image.
    /// </summary>
    private bool mHasTitle = false;
    private Vector2 scrollPosition = Vector2.zero;

    /// <summary>
    /// Everything is reset first, so a style removed from the skin does not linger when Setup runs
    /// again in the editor. If two custom styles share a name, the later one wins.
    /// </summary>
    private void Setup()
    {
        mHasTitle = false;
        mAreaStyle = null;
        mTitleStyle = null;
        mTextStyle = null;
        mAgreeButtonStyle = null;
        mDisagreeButtonStyle = null;

        if(null != _Skin && _Skin.customStyles != null)
        {
            foreach(GUIStyle style in _Skin.customStyles)
            {
                if(style.name == GUI_STYLE_AREA)
                {
                    mAreaStyle = style;
                }

                if(style.name == GUI_STYLE_TITLE)
                {
                    mTitleStyle = style;
                    mHasTitle = true;
                }

                if(style.name == GUI_STYLE_TEXT)
                {
                    mTextStyle = style;
                }

                if(style.name == GUI_STYLE_AGREE)
                {
                    mAgreeButtonStyle = style;
                }

                if(style.name == GUI_STYLE_DISAGREE)
                {
                    mDisagreeButtonStyle = style;
                }
            }
        }

        if(_Title != null)
        {
            if(!string.IsNullOrEmpty(_Title.text) || _Title.image != null)
            {
                mHasTitle = true;

                // Title content with no matching skin style still needs a non-null style for the
                // label, so a blank GUIStyle is used.
                if(mTitleStyle == null)
                {
                    mTitleStyle = new GUIStyle();
                }
            }
        }
    }

    private void ProcessSelection(bool inAccepted)
    {
        EULASetting.Accepted = inAccepted;

        // The refusal is saved before quitting. Application.Quit is ignored in the editor, so the
        // dialog stays up there.
        if(!inAccepted)
        {
            Application.Quit();
        }
        else
        {
            // Input is cleared and flagged as handled before the state switch, so the click on
            // Agree is not read again by the menu.
            Input.ResetInputAxes();
            UiInterface.MarkInputProcessed();
            UiManager.SetState(UiManager.State.MENU);
        }
    }

    public void Show(bool inShow)
    {
        _Visible = inShow;
    }

    private void Start()
    {
        if(null != _TextAsset)
        {
            displayText = _TextAsset.text;
        }
        else
        {
            // Shown when no text asset is assigned, so the screen is never blank.
            displayText = "NO TEXT PRESENT!";
        }

        Setup();
    }

    private void Update()
    {
        // In the editor, styles are re-resolved every frame so skin or title edits show without
        // restarting.
        if(Application.isEditor)
        {
            Setup();
        }
    }

    private void OnGUI()
    {
        if(!_Visible)
            return;

        GUI.skin = _Skin;

        if(mAreaStyle != null)
        {
            // The area spans the whole screen, so the dialog covers everything behind it.
            GUILayout.BeginArea(new Rect(0.0f, 0.0f, Screen.width, Screen.height), mAreaStyle);
        }
        else
        {
            GUILayout.BeginArea(new Rect(0.0f, 0.0f, Screen.width, Screen.height));
        }
	    
	    GUILayout.BeginVertical();
	
	    if(mHasTitle)
	    {
	        GUILayout.Label(_Title, mTitleStyle);
	    }

        // The offset is kept in a field between frames; otherwise the text would snap back to the
        // top.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition);

	    if(mTextStyle != null)
	    {
	        GUILayout.Label(displayText, mTextStyle);
	    }
	    else
	    {
	        GUILayout.Label(displayText);
	    }

	    GUILayout.EndScrollView();
	
	    // Flexible spaces before, between and after the buttons centre them with equal gaps.
	    GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();

        if(mDisagreeButtonStyle != null)
        {
            if(GUILayout.Button("Disagree", mDisagreeButtonStyle))
            {
                ProcessSelection(false);
            }
        }
        else
        {
            if(GUILayout.Button("Disagree"))
            {
                ProcessSelection(false);
            }
        }

        GUILayout.FlexibleSpace();

        if(mAgreeButtonStyle != null)
        {
            if(GUILayout.Button("Agree", mAgreeButtonStyle))
            {
                ProcessSelection(true);
            }
        }
        else
        {
            if(GUILayout.Button("Agree"))
            {
                ProcessSelection(true);
            }
        }

        GUILayout.FlexibleSpace();
	    GUILayout.EndHorizontal();

        GUILayout.EndVertical();

        GUILayout.EndArea();
    }
}
