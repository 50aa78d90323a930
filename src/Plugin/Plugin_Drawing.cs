using UnityEngine;

namespace DraleNor.PluginDrawing
{
	public class Drawing
	{
		private readonly AndroidJavaObject _androidJavaObject;
		public Drawing()
		{
			this._androidJavaObject = new AndroidJavaObject("com.plugin.draw.mylibrary.TextureCanvasY", new object[0]);
		}
		public void f_Start(Color color, int diameter, int idDraw)
		{
			this._androidJavaObject.Call("initPaint", new object[]
			{
				color.r,
				color.g,
				color.b,
				color.a,
				diameter,
				idDraw,
				(float)Screen.height / 800f
			});
		}
		public void f_TouchDown(float x, float y)
		{
			this._androidJavaObject.Call("touchDown", new object[]
			{
				x,
				y
			});
		}
		public void f_TouchDragg(float x, float y)
		{
			this._androidJavaObject.Call("touchDragg", new object[]
			{
				x,
				y
			});
		}
		public void f_TouchUp(float x, float y)
		{
			this._androidJavaObject.Call("touchUp", new object[]
			{
				x,
				y
			});
		}
		public void f_SetColor(Color color)
		{
			this._androidJavaObject.Call("setColor", new object[]
			{
				color.r,
				color.g,
				color.b,
				color.a
			});
		}
		public void f_SetStrokeWidth(float width)
		{
			this._androidJavaObject.Call("setStrokeWidth", new object[]
			{
				width
			});
		}
		public bool f_FilledOn(int index, float value)
		{
			return this._androidJavaObject.Call<bool>("isFilledOn", new object[]
			{
				index,
				value
			});
		}
		public void f_FillColor(int index)
		{
			this._androidJavaObject.Call("fillColor", new object[]
			{
				index
			});
		}
		public void f_InitPaint(Color color, int width, int mode)
		{
			this._androidJavaObject.Call("initPaint", new object[]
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
			this._androidJavaObject.Call("addBitmap", new object[]
			{
				x,
				y,
				bitmapArray,
				textureHandle
			});
		}
	}
}
