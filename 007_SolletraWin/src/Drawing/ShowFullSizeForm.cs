/*
 * Shows an image at its own pixel size in a borderless window that the user drags with the left
 * mouse button. When Magnifier is on, a second instance of the same form follows the cursor and
 * shows the 20 by 20 pixel area under it enlarged ten times. Setting ShowImage sizes the window to
 * the image, bounded by the screen working area. Picture box mouse events drive both the drag,
 * through a shared moving flag and last cursor point, and the magnifier redraw. The child form,
 * bitmap, Graphics and brush are created lazily and released in OnClosed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using Solletra.Win.Forms;

namespace Solletra.Win.Drawing
{
	/// <summary>
	/// ShowFullSizeForm은 SnFormBase를 상속받는다
	/// 매개변수는 없다
	/// </summary>
	public class ShowFullSizeForm : SnFormBase
	{
		#region 멤버 변수

		// Form 사이즈 초기화
		private Size _loadSize = new Size(0, 0);
		// 이동을 하고 있는지 파악
		private bool _moveForm;
		// 이동을 위한 마우스 포지션
		private Point _moveMousePosition = Point.Empty;

		// 돋보기 형태로 보고 있을 때 Form
		private ShowFullSizeForm _magnifierForm;
		/// <summary>
		/// Graphics bound to the child form's bitmap; it is recreated whenever a new bitmap is made
		/// for the child.
		/// </summary>
		private Graphics _magnifiedDrawImage;
		private SolidBrush _magnifiedBrush;

		private DrawingSuspender _drawingSuspender;

		private IContainer components;
		private PanelControl panFullSize;
		private PictureBox pbxFullSize;
		#endregion


		#region 생성자 및 소멸자
		public ShowFullSizeForm()
		{
			// Keeps the size at construction so ShowImage can restore it when the image is
			// cleared; a zero width or height is never restored.
			_loadSize = base.Size;
			
			// 이동을 하고 있는가
			_moveForm = false;
			// 이동을 위한 마우스 포지션
			_moveMousePosition = Point.Empty;

			// 돋보기 형태로 보고 있을 때 Form
			_magnifierForm = null;

			// 돋보기 모드 off
			this.Magnifier = false;
		}

		protected override void OnClosed(EventArgs e)
		{
			// Releases in order the pending drawing suspension, the brush, the Graphics, then the
			// child magnifier form, so none outlives this form.
			if (_drawingSuspender != null) {
				_drawingSuspender.ResumeDrawing();
				_drawingSuspender = null;
			}

			if (_magnifiedBrush != null) {
				_magnifiedBrush.Dispose();
				_magnifiedBrush = null;
			}

			if (_magnifiedDrawImage != null) {
				_magnifiedDrawImage.Dispose();
				_magnifiedDrawImage = null;
			}

			if (_magnifierForm != null) {
				_magnifierForm.Close();
				_magnifierForm.Dispose();
				_magnifierForm = null;
			}

			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		#region 속성 정보
		// 배경 색상
		public Color ShowBackColor
		{
			get { return pbxFullSize.BackColor; }
			set { pbxFullSize.BackColor = value; }
		}

		// 보여줄 이미지
		public Image ShowImage
		{
			get { return pbxFullSize.Image; }
			set
			{
				pbxFullSize.Image = value;

				// Width gains the vertical scroll bar width when the image is taller than the
				// maximum track height, and height gains the horizontal scroll bar height when it
				// is wider than the maximum track width; each is then clamped to the working area,
				// so a 500x300 image on a large screen gives a 500x300 window.
				if (pbxFullSize.Image != null) {
					// 화면보다 큰 경우 스크롤바 영역을 포함한다
					Size showSize = new Size(
						(SystemInformation.MaxWindowTrackSize.Height < pbxFullSize.Image.Height) ? pbxFullSize.Image.Width + SystemInformation.VerticalScrollBarWidth : pbxFullSize.Image.Width,
						(SystemInformation.MaxWindowTrackSize.Width < pbxFullSize.Image.Width) ? pbxFullSize.Image.Height + SystemInformation.HorizontalScrollBarHeight : pbxFullSize.Image.Height);

					// 작업 영역을 넘지 않도록 보정
					if (showSize.Width > SystemInformation.WorkingArea.Width) {
						showSize.Width = SystemInformation.WorkingArea.Width;
					}

					if (showSize.Height > SystemInformation.WorkingArea.Height) {
						showSize.Height = SystemInformation.WorkingArea.Height;
					}

					base.Size = showSize;
					return;
				}

				// 이미지가 없으면 처음 사이즈로 되돌린다
				if ((_loadSize.Width > 0) && (_loadSize.Height > 0)) {
					base.Size = _loadSize;
				}
			}
		}

		// 돋보기 모드
		public bool Magnifier { get; set; }
		#endregion


		#region 주요 메소드
		public override void Refresh()
		{
			base.Refresh();

			// The handler reads neither sender nor e, only Cursor.Position, so calling it with
			// nulls redraws the magnifier at the current pointer.
			if ((_magnifierForm != null) && (!_magnifierForm.IsDisposed))
			{
				pbxFullSize_MouseMove(null, null);
			}
		}
		#endregion


		#region 이벤트
		private void pbxFullSize_MouseDown(Object sender, MouseEventArgs e)
		{
			// 마우스 왼쪽 버튼으로 셋팅 할 경우에만
			// 유효한 조건인지 파악하고 수행한다
			if (e.Button == MouseButtons.Left)
			{
				// 이동을 위한 마우스 포지션
				_moveMousePosition = Cursor.Position;
				
				// 이동을 하고 있는가
				_moveForm = true;
			}
		}

		private void pbxFullSize_MouseUp(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// 이동을 하고 있는가
				_moveForm = false;

				// 이동을 위한 마우스 포지션
				_moveMousePosition = Point.Empty;
			}
		}

		private void pbxFullSize_MouseMove(Object sender, MouseEventArgs e)
		{
			if (this.Magnifier) {
				// The pointer in picture box coordinates is the top-left corner of the sampled 20
				// by 20 area.
				Point showMousePosition = pbxFullSize.PointToClient(Cursor.Position);
					
				const int SIZE = 20;		// 20픽셀 영역
				const int ZOOM = 10;		// 10배의 확대

				if ((_magnifierForm == null) || (_magnifierForm.IsDisposed)) {						
					// The child has Magnifier off, so it never opens a magnifier of its own; 20*10
					// gives a 200x200 window.
					_magnifierForm = new ShowFullSizeForm();
					_magnifierForm.Magnifier = false;
					_magnifierForm.ShowInTaskbar = false;		
					_magnifierForm.Owner = this;
					_magnifierForm.Size = new Size(SIZE * ZOOM, SIZE * ZOOM);
					_magnifierForm.pbxFullSize.Size = _magnifierForm.Size;
					_magnifierForm.pbxFullSize.BackColor = pbxFullSize.BackColor;
					_magnifierForm.Show();
				}

				if (pbxFullSize.Image != null) {
					if (_magnifierForm.pbxFullSize.Image == null) {
						// Graphics.FromImage cannot draw on indexed pixel formats, so those
						// sources get a 32bpp ARGB target; other formats are kept.
						_magnifierForm.pbxFullSize.Image = new Bitmap(SIZE*ZOOM, SIZE*ZOOM, ((pbxFullSize.Image.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : pbxFullSize.Image.PixelFormat);	

						if (_magnifiedDrawImage != null) {
							_magnifiedDrawImage.Dispose();
							_magnifiedDrawImage = null;
						}

						_magnifiedDrawImage = System.Drawing.Graphics.FromImage(_magnifierForm.pbxFullSize.Image);
					}
								
					if (_magnifiedBrush == null) {
						_magnifiedBrush = new SolidBrush(Color.Black);
					}

					_magnifiedDrawImage.Clear(pbxFullSize.BackColor);
				
					// 돋보기 기능 모드! 20 * 20 (실물 사이즈) 영역을 확대해서 그린다

					for (int v = 0 ; v < SIZE; v++) {
						for (int z = 0 ; z < SIZE; z++) {
							// 이미지 영역을 요청한 영역까지 계산
							if ((showMousePosition.X + v >= 0) && (showMousePosition.Y + z >= 0) && (showMousePosition.X + v < pbxFullSize.Image.Width) && (showMousePosition.Y + z < pbxFullSize.Image.Height)) {
								// Each source pixel (X+v, Y+z) becomes a 10x10 block at (v*10,
								// z*10); for example, v=3 and z=5 fill from (30,50) to (40,60).
								_magnifiedBrush.Color = ((Bitmap)pbxFullSize.Image).GetPixel(showMousePosition.X + v, showMousePosition.Y + z);

								// 이미지(실제 그리기)
								_magnifiedDrawImage.FillRectangle(_magnifiedBrush, (v * ZOOM), (z * ZOOM), ZOOM, ZOOM);
							}
						}
					}
				}				
				else
				{
					if (_magnifierForm.pbxFullSize.Image != null) {
						_magnifierForm.pbxFullSize.Image.Dispose();
						_magnifierForm.pbxFullSize.Image = null;
					}
				}
				
				// 돋보기 이미지를 새로 그린다
				_magnifierForm.pbxFullSize.Refresh();
				
				// 마우스 좌표 보정로직 생성
				showMousePosition.X += 10;
				showMousePosition.Y += 10;
				// Places the child 10 pixels right of and below the pointer, converted to screen
				// coordinates.
				_magnifierForm.Location = pbxFullSize.PointToScreen(showMousePosition);
			}

			// 마우스 이동 로직
			if (this._moveForm && !this._moveMousePosition.IsEmpty)
			{
				Point showLocation = this.Location;

				// Moves the form by the cursor's travel since the last event, then stores the new
				// cursor point so the moves add up step by step; a cursor going from (100,100) to
				// (105,98) shifts the form by (+5,-2).
				showLocation.X = showLocation.X + (Cursor.Position.X - _moveMousePosition.X);
				showLocation.Y = showLocation.Y + (Cursor.Position.Y - _moveMousePosition.Y);

				this.Location = showLocation;

				// 이동을 위한 마우스 포지션
				this._moveMousePosition = Cursor.Position;
			}
		}

		private void pbxFullSize_MouseEnter(Object sender, EventArgs e)
		{
			if (this.Magnifier && (_magnifierForm != null) && (!_magnifierForm.IsDisposed)) {
				// Reshows the child that MouseLeave hid; the child itself is created only in
				// MouseMove.
				_magnifierForm.Show();
			}
		}
		
		private void pbxFullSize_MouseLeave(Object sender, EventArgs e)
		{
			if ((_magnifierForm != null) && (!_magnifierForm.IsDisposed)) {
				_magnifierForm.Hide();
			}
		}
		#endregion

		public void SuspendDrawing()
		{
			base.SuspendLayout();
			// Pair with ResumeDrawing, which ends the suspender and resumes layout; OnClosed also
			// ends a pending suspender.
			_drawingSuspender = new DrawingSuspender(panFullSize);
		}

		public void ResumeDrawing()
		{
			if (_drawingSuspender != null) {
				_drawingSuspender.ResumeDrawing();
				_drawingSuspender = null;
			}
			base.ResumeLayout();
		}

		#region 디자이너 코드
		protected override void InitializeComponent()
		{
			this.pbxFullSize = new PictureBox();
			this.panFullSize = new PanelControl();
			((ISupportInitialize)this.pbxFullSize).BeginInit();
			this.panFullSize.SuspendLayout();
			base.SuspendLayout();
			// 
			// pbxFullSize
			// 
			this.pbxFullSize.Location = new Point(0, 0);
			this.pbxFullSize.Name = "pbxFullSize";
			this.pbxFullSize.Size = new Size(800, 600);
			this.pbxFullSize.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbxFullSize.TabIndex = 0;
			this.pbxFullSize.TabStop = false;
			this.pbxFullSize.MouseDown += new MouseEventHandler(this.pbxFullSize_MouseDown);
			this.pbxFullSize.MouseEnter += new EventHandler(this.pbxFullSize_MouseEnter);
			this.pbxFullSize.MouseLeave += new EventHandler(this.pbxFullSize_MouseLeave);
			this.pbxFullSize.MouseMove += new MouseEventHandler(this.pbxFullSize_MouseMove);
			this.pbxFullSize.MouseUp += new MouseEventHandler(this.pbxFullSize_MouseUp);
			// 
			// panFullSize
			// 
			this.panFullSize.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panFullSize.AutoScroll = true;
			this.panFullSize.Controls.Add(this.pbxFullSize);
			this.panFullSize.Location = new Point(0, 0);
			this.panFullSize.Name = "panFullSize";
			this.panFullSize.Size = new Size(800, 600);
			this.panFullSize.TabIndex = 1;
			// 
			// ShowFullSizeForm
			// 
			base.AutoScaleDimensions = new SizeF(6F, 13F);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(800, 600);
			base.Controls.Add(this.panFullSize);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "ShowFullSizeForm";
			this.Text = "Video Loader - Full Size View";
			((ISupportInitialize)this.pbxFullSize).EndInit();
			this.panFullSize.ResumeLayout(false);
			this.panFullSize.PerformLayout();
			base.ResumeLayout(false);
		}
		#endregion
	}
}
