/*
 * Wraps an instance of an Android Java class and forwards each call by method name with boxed
 * arguments. The argument types and counts here must therefore match a Java method's signature.
 * AndroidJavaObject works only on Android builds.
 */
using UnityEngine;

namespace DraleNor.PluginDrawing
{
	public class Drawing
	{
		private readonly AndroidJavaObject _androidJavaObject;
		public Drawing()
		{
			_androidJavaObject = new AndroidJavaObject("com.plugin.draw.mylibrary.TextureCanvasY", new object[0]);
		}
		public void f_Start(Color color, int diameter, int idDraw)
		{
			// The last argument is the same height-over-800 scale that C_Drawing uses for bitmap
			// offsets, keeping coordinates on both sides in the same units.
			_androidJavaObject.Call("initPaint", new object[]
			{
				color.r,
				color.g,
				color.b,
				color.a,
				diameter,
				idDraw,
				Screen.height / 800f
			});
		}
		public void f_TouchDown(float x, float y)
		{
			_androidJavaObject.Call("touchDown", new object[]
			{
				x,
				y
			});
		}
		public void f_TouchDragg(float x, float y)
		{
			_androidJavaObject.Call("touchDragg", new object[]
			{
				x,
				y
			});
		}
		public void f_TouchUp(float x, float y)
		{
			_androidJavaObject.Call("touchUp", new object[]
			{
				x,
				y
			});
		}
		public void f_SetColor(Color color)
		{
			_androidJavaObject.Call("setColor", new object[]
			{
				color.r,
				color.g,
				color.b,
				color.a
			});
		}
		public void f_SetStrokeWidth(float width)
		{
			_androidJavaObject.Call("setStrokeWidth", new object[]
			{
				width
			});
		}
		public bool f_FilledOn(int index, float value)
		{
			return _androidJavaObject.Call<bool>("isFilledOn", new object[]
			{
				index,
				value
			});
		}
		public void f_FillColor(int index)
		{
			_androidJavaObject.Call("fillColor", new object[]
			{
				index
			});
		}
		public void f_InitPaint(Color color, int width, int mode)
		{
			// Sends six values, without the scale that f_Start appends.
			_androidJavaObject.Call("initPaint", new object[]
			{
				color.r,
				color.g,
				color.b,
				color.a,
				width,
				mode
			});
		}
		public void f_AddBitmap(int x, int y, byte[] bitmapArray, long textureHandle)
		{
			// Passes both the PNG bytes and the native texture pointer, with the pointer widened
			// to long.
			_androidJavaObject.Call("addBitmap", new object[]
			{
				x,
				y,
				bitmapArray,
				textureHandle
			});
		}
	}
}
