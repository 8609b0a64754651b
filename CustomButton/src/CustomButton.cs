/*
 * A WinForms button that paints one of three caller-supplied bitmaps chosen by an integer state.
 * The mouse enter, leave, down and up handlers set that state and then invalidate the control so
 * OnPaint redraws it. Setting any image property also invalidates. OnPaint clears to the system
 * control colour and draws the current state's bitmap at the top-left corner without scaling. With
 * no normal image it draws a gray border instead, and a missing hover or push image leaves the
 * face blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CustomButton
{
	/// <summary>
	/// CustomButton の概要の説明
	/// </summary>
	public class CustomButton :  System.Windows.Forms.Button
	{
		/// <summary>
		/// These values are only compared for equality in OnPaint, so their sizes have no meaning.
		/// </summary>
		private const int STATE_NOMAL		= 1;
		private const int STATE_MOUSEOVER	= 5;
		private const int STATE_PUSH		= 10;
    
		//nomlat用イメージ
		Bitmap imageNomal;
		public Bitmap image_Nomal
		{
			get 
			{
				return imageNomal;
			}
			set
			{
				imageNomal = value;
				// Invalidating here shows the new image at once instead of waiting for the next
				// mouse event.
				this.Invalidate();

			}
		}
		//  MouseOver 用	イメージ
		Bitmap imageMouseOver;
		public Bitmap image_MouseOver
		{
			get 
			{
				return imageMouseOver;
			}
			set
			{
				imageMouseOver = value;
				this.Invalidate();

			}
		}

		// push 用	イメージ
		Bitmap imagePush;
		public Bitmap image_Push
		{
			get 
			{
				return imagePush;
			}
			set
			{
				imagePush = value;
				this.Invalidate();

			}
		}
		private System.ComponentModel.IContainer components = null;

		int state = STATE_NOMAL;
		public CustomButton()
		{
			//
			// 必須InitializeComponentコール
			//
			InitializeComponent();
		}


		/// <summary>
		/// マウスがプライスに来た時の処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			state = STATE_MOUSEOVER;
			this.Invalidate();
		}


		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			state = STATE_NOMAL;
			this.Invalidate();
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			state = STATE_PUSH;
			this.Invalidate();
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{

			base.OnMouseUp(mevent);
			// オーバー情報取得する。
			Point	posMouse	= MousePosition;
			Point	posLeft	= this.PointToScreen(new Point(0, 0));  
			// Both bounds are inclusive. With the left edge at X=100 and Width 80, any X from 100
			// to 180 counts as inside, one pixel past the last column.
			if(		(posMouse.X >= posLeft.X && posMouse.X <= posLeft.X+this.Size.Width)&&
				(posMouse.Y >= posLeft.Y && posMouse.Y <= posLeft.Y+this.Size.Height))
			{
				state = STATE_MOUSEOVER;
			}    
			else
			{
				state = STATE_NOMAL;
			}
			this.Invalidate();

		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Whatever the base class paints is wiped by the Clear that follows.
			base.OnPaint (pevent);
			//バックグラウンド初期化
			pevent.Graphics.Clear(System.Drawing.SystemColors.Control);

   
			switch (state)
			{
				case STATE_NOMAL:
					if(imageNomal != null)
					{
						// 標準状態を描く。
						pevent.Graphics.DrawImage(imageNomal,0,0);
					}
					else
					{
						//枠線
						pevent.Graphics.DrawRectangle(System.Drawing.SystemPens.GrayText, 0, 0, this.Size.Width - 1, this.Size.Height - 1);
					}
					break;
				case STATE_MOUSEOVER:
					if(imageMouseOver != null)
					{
						// マウスがオーバーしている状態を描く
						pevent.Graphics.DrawImage(imageMouseOver,0,0);
					}
					break;
				case STATE_PUSH:
					if(imagePush != null)
					{
						// 押されている状態を描く。
						pevent.Graphics.DrawImage(imagePush,0,0);
					}
					break;
			}



		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed, so the three bitmaps stay owned by
			// whoever assigned them.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}  
   
			#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
