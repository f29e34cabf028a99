/*
 * Holds the six shared GUIStyles that MainUI passes to its labels; Awake gives each the inspector
 * font, white text, clipping and a size that scales with ScreenInfo.screenWidth.
 */
using UnityEngine;

public class Style : MonoBehaviour {

public Font SGUIlite;

public static GUIStyle m01 = new GUIStyle();

public static GUIStyle m02 = new GUIStyle();

public static GUIStyle m03 = new GUIStyle();

public static GUIStyle i01 = new GUIStyle();

public static GUIStyle i02 = new GUIStyle();

public static GUIStyle i03 = new GUIStyle();

void Awake()
{
m01.font = SGUIlite;
m01.normal.textColor = Color.white;
// Sizes are cut down to int: at a width of 720, m01 is 36 and m02 is 25 (from 25.92).
m01.fontSize = (int)(ScreenInfo.screenWidth*.05f);
m01.clipping = TextClipping.Clip;

m02.font = SGUIlite;
m02.normal.textColor = Color.white;
m02.fontSize = (int)(ScreenInfo.screenWidth*.036f);
m02.clipping = TextClipping.Clip;

m03.font = SGUIlite;
m03.normal.textColor = Color.white;
m03.fontSize = (int)(ScreenInfo.screenWidth*.036f);
m03.clipping = TextClipping.Clip;

i01.font = SGUIlite;
i01.normal.textColor = Color.white;
// i01, the detail-page heading, is the largest at 0.075 of the width.
i01.fontSize = (int)(ScreenInfo.screenWidth*.075f);
i01.clipping = TextClipping.Clip;

i02.font = SGUIlite;
i02.normal.textColor = Color.white;
i02.fontSize = (int)(ScreenInfo.screenWidth*.032f);
i02.clipping = TextClipping.Clip;

i03.font = SGUIlite;
i03.normal.textColor = Color.white;
i03.fontSize = (int)(ScreenInfo.screenWidth*.034f);
i03.clipping = TextClipping.Clip;


}
}
