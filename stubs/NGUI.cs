// Stand-in for the NGUI plug-in: the button being clicked and a label's text.
using UnityEngine;

public class UIButton : MonoBehaviour { public static UIButton current; }

public class UILabel : MonoBehaviour { public string text; }
