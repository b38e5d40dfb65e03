// Stand-in for Unity UI (UnityEngine.UI): a Button whose click the host raises with onClick.Invoke,
// an Image and a Text.
using System;

namespace UnityEngine.UI {
	public class Button : Component {
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			Action calls;

			public void AddListener (Action call) { calls += call; }
			public void Invoke () { if (calls != null) calls(); }
		}
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text;
	}
}
