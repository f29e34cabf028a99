/*
 * Copies inspector-assigned textures into static fields so MainUI can draw them as UITex.mainBack
 * and so on without a reference, and builds the one-pixel overDrawGrey overlay. Awake must run
 * before the first OnGUI pass that draws them.
 */
using UnityEngine;
public class UITex : MonoBehaviour {

/// <summary>
/// Black at 20% alpha, the colour written into the overlay pixel.
/// </summary>
Color blackColor = new Color(0,0,0,.2f);

public Texture2D mainBackPub;
public Texture2D infoBackPub;
public Texture appInfoPagePub;
public Texture topBarPub;
public Texture2D mainSubBackPub;
public Texture backButPub;
public Texture refreshButPub;
public Texture infoButPub;
public Texture mailButPub;
public Texture mailQuickbutPub;

public static Texture2D mainBack;
public static Texture2D infoBack;
public static Texture appInfoPage;
public static Texture topBar;
public static Texture2D mainSubBack;
public static Texture backBut;
public static Texture refreshBut;
public static Texture infoBut;
public static Texture mailBut;
public static Texture mailQuickbut;
public static Texture2D overDrawGrey;

void Awake()
{
mainBack = mainBackPub;
infoBack = infoBackPub;
appInfoPage = appInfoPagePub;
topBar = topBarPub;
mainSubBack = mainSubBackPub;
backBut = backButPub;
refreshBut = refreshButPub;
infoBut = infoButPub;
mailBut = mailButPub;
mailQuickbut = mailQuickbutPub;

// MainUI stretches this over the card under the pointer.
overDrawGrey = new Texture2D(1,1, TextureFormat.ARGB4444, false);
overDrawGrey.SetPixel(1,1,blackColor);
overDrawGrey.wrapMode = TextureWrapMode.Repeat;
overDrawGrey.Apply();

}
}
