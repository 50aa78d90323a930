/*
 * Bridges scene input to the Android drawing plugin. f_ActivDraw creates a fresh Drawing, sets up
 * its paint and hands it each texture with a bitmap offset. The touch methods convert world points
 * to screen pixels before forwarding them. Every method except f_Init and f_ClearDraw dereferences
 * c_drawing, so f_ActivDraw must run after either of those.
 */
using DraleNor.PluginDrawing;
using UnityEngine;

public class C_Drawing : MonoBehaviour
{
	private Drawing c_drawing;
	public static C_Drawing mc_this;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		f_ClearDraw();
	}
	public void f_ActivDraw(Texture2D[] _texture, Transform[] _transform, Sprite[] _sprite, Color _color, int _diametr, int idDraw)
	{
		c_drawing = new Drawing();
		c_drawing.f_Start(_color, _diametr, idDraw);
		for (int i = 0; i < _texture.Length; i++)
		{
			// Converts a world position to a pixel offset at a reference height of 800, treating
			// the camera as centred on the origin. Example: on a 1600x800 screen spanning 10 world
			// units, x 0 gives screenX 800 and scale 1, so a sprite 200 pixels wide gives bitmapX
			// 700.
			float worldWidth = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0f)).x * 2f;
			float worldHeight = Camera.main.ScreenToWorldPoint(new Vector2(0f, Screen.height)).y * 2f;
			float screenX = (_transform[i].position.x + worldWidth / 2f) / worldWidth * Screen.width;
			float screenY = (_transform[i].position.y + worldHeight / 2f) / worldHeight * Screen.height;
			float scale = Screen.height / 800f;
			float bitmapX = screenX / scale - _sprite[i].rect.width / 2f;
			float bitmapY = screenY / scale - _sprite[i].rect.height / 2f;
			c_drawing.f_AddBitmap((int)bitmapX, (int)bitmapY, ImageConversion.EncodeToPNG(_texture[i]), _texture[i].GetNativeTexturePtr().ToInt64());
		}
	}
	public void f_ChangeColor(Color _color)
	{
		c_drawing.f_SetColor(_color);
	}
	public void f_Down(Vector2 pos)
	{
		Vector2 _screenPos = Camera.main.WorldToScreenPoint(pos);
		c_drawing.f_TouchDown(_screenPos.x, _screenPos.y);
	}
	public void f_Draw(Vector2 pos)
	{
		Vector2 _screenPos = Camera.main.WorldToScreenPoint(pos);
		c_drawing.f_TouchDragg(_screenPos.x, _screenPos.y);
	}
	public void f_Up(Vector2 pos)
	{
		Vector2 _screenPos = Camera.main.WorldToScreenPoint(pos);
		c_drawing.f_TouchUp(_screenPos.x, _screenPos.y);
	}
	public bool f_Color(int index, float value)
	{
		return c_drawing.f_FilledOn(index, value);
	}
	public void f_GetColor(int index)
	{
		c_drawing.f_FillColor(index);
	}
	public void f_ClearDraw()
	{
		c_drawing = null;
	}
	public void f_Diametr(float diametr)
	{
		c_drawing.f_SetStrokeWidth(diametr);
	}
}
