// Stand-in for the VCL.NET runtime (Borland.Vcl): TForm over a Windows Forms Form, TDataModule,
// and the application object behind Forms.Application. Both build themselves from the form file
// of their class (FormFile.cs) in their constructors, as VCL does.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Borland.Delphi;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TCloseAction { caNone, caHide, caFree, caMinimize }
	public delegate void TCloseEvent(object Sender, ref TCloseAction Action);

	// The dummy of the CreateNew constructors of forms and of data modules; the data modules also
	// use the three enums after it in that place.
	public enum TCreateNewForm { __a }
	public enum TCreateNewDataModule { __a }
	public enum CreateParams { __a }
	public enum TComponentState { __a }
	public enum TIteratorEnumerator { __a }

	public class TForm : TWinControl
	{
		/// <summary>The metaclass; each form class the application creates declares its own.</summary>
		public class Meta : TClass
		{
			public static Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
		}

		public TNotifyEvent OnActivate, OnShow, OnHide, OnCreate;
		public TCloseEvent OnClose;
		public int ModalResult;
		bool active;

		public TForm() : this(null) { }

		public TForm(Component AOwner) : base(AOwner, new WF.Form { StartPosition = WF.FormStartPosition.Manual, AutoScroll = true })
		{
			// A form is activated when it comes on screen (WF may not say so without a window manager)
			// and whenever it gets the focus back.
			Form.Activated += (s, e) => Activate();
			Form.Deactivate += (s, e) => active = false;
			Form.VisibleChanged += (s, e) =>
			{
				if (!Form.Visible) { active = false; OnHide?.Invoke(this); return; }
				OnShow?.Invoke(this);
				UpdateShowing();
				Activate();
			};
			Form.FormClosing += Closing;
			FormFile.Load(this);
			OnCreate?.Invoke(this);
		}

		[TIdentifier("CreateNew")]
		public TForm(Component AOwner, int Dummy, TCreateNewForm a) : this(AOwner) { }

		void Activate()
		{
			if (active) return;
			active = true;
			OnActivate?.Invoke(this);
		}

		public WF.Form Form { get { return (WF.Form)Control; } }

		bool IsMain { get { return Units.Forms.Application.MainForm == this; } }

		public override bool Visible
		{
			get { return Form.Visible; }
			set { if (value) { Form.Show(); Form.Activate(); } else Form.Hide(); }
		}
		public override bool Showing { get { return Form.Visible; } }

		public int ClientWidth { get { return Form.ClientSize.Width; } set { Form.ClientSize = new Size(value, Form.ClientSize.Height); Sized = true; } }
		public int ClientHeight { get { return Form.ClientSize.Height; } set { Form.ClientSize = new Size(Form.ClientSize.Width, value); Sized = true; } }

		public override void AddChild(TComponent child)
		{
			if (child is TMainMenu) Form.Menu = ((TMainMenu)child).Menu;
		}

		public override void Loaded()
		{
			var need = LayOut();
			// A big form keeps to the screen and scrolls.
			if (!Sized) Form.ClientSize = new Size(Math.Min(need.Width, 1200), Math.Min(need.Height, 850));
		}

		/// <summary>
		/// A real modal window. With Dialogs.Responder installed it is asked instead (with the
		/// Caption) and its answer is the ModalResult; the form is then shown without blocking, for
		/// the test to drive.
		/// </summary>
		public int ShowModal()
		{
			ModalResult = 0;
			if (Units.Dialogs.Responder != null)
			{
				Visible = true;
				return ModalResult = Units.Dialogs.Responder(Caption);
			}
			Form.ShowDialog();
			return ModalResult = (int)Form.DialogResult;
		}

		public void Close()
		{
			// Closing a WF form without a window would dispose it; VCL only asks OnClose then.
			if (Form.IsHandleCreated) Form.Close(); else DoClose();
		}

		TCloseAction DoClose()
		{
			var action = IsMain ? TCloseAction.caFree : TCloseAction.caHide;
			OnClose?.Invoke(this, ref action);
			return action;
		}

		void Closing(object sender, WF.FormClosingEventArgs e)
		{
			if (e.CloseReason == WF.CloseReason.ApplicationExitCall) return;
			if (DoClose() == TCloseAction.caNone) { e.Cancel = true; return; }
			// WF keeps a modal form; the main form's close ends Run. Other VCL forms are only hidden.
			if (Form.Modal || IsMain) return;
			e.Cancel = true;
			Form.Hide();
		}
	}

	public class TDataModule : TComponent
	{
		/// <summary>The metaclass; each data module the application creates declares its own.</summary>
		public class Meta : TClass
		{
			public static Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TDataModule).TypeHandle; }
		}

		public TDataModule(Component AOwner) : base(AOwner) { FormFile.Load(this); }
		public TDataModule(Component AOwner, int Dummy) : this(AOwner) { }
		[TIdentifier("CreateNew")]
		public TDataModule(Component AOwner, int Dummy, Enum a) : this(AOwner) { }
	}

	/// <summary>The application behind Forms.Application.</summary>
	public class TApplication : TComponent
	{
		/// <summary>
		/// A test sets this to false before it calls the program's Main: Run then shows the main
		/// form and returns at once instead of entering the message loop.
		/// </summary>
		public static bool MessageLoop { get; set; } = true;

		public TForm MainForm { get; private set; }

		/// <summary>The program was written for German Windows: numbers and dates follow that locale.</summary>
		public void Initialize()
		{
			var german = CultureInfo.GetCultureInfo("de-DE");
			Thread.CurrentThread.CurrentCulture = german;
			CultureInfo.DefaultThreadCurrentCulture = german;
		}

		/// <summary>Creates the class that the metaclass names, owned by the application; the first form is the main form.</summary>
		public void CreateForm(TClass InstanceClass, ref object Reference)
		{
			var type = Type.GetTypeFromHandle(InstanceClass.FInstanceTypeHandle);
			try
			{
				Reference = Activator.CreateInstance(type, new object[] { this });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			if (MainForm == null) MainForm = Reference as TForm;
		}

		public void Run()
		{
			if (MainForm == null) return;
			if (!MessageLoop) { MainForm.Visible = true; return; }
			WF.Application.Run(MainForm.Form);
		}

		public void Terminate() { WF.Application.Exit(); }
	}
}
