// Stand-in for Unity's UI components (UnityEngine.UI, UnityEngine.EventSystems): plain data with
// Unity's names; the host sets them as a player's clicks and typing would.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.Events
{
	using System;
	using System.Collections.Generic;

	public class UnityEvent<T0>
	{
		readonly List<Action<T0>> ouvintes = new List<Action<T0>>();
		public void AddListener(Action<T0> call) { ouvintes.Add(call); }
		public void Invoke(T0 arg) { foreach (Action<T0> a in ouvintes.ToArray()) a(arg); }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;
	using UnityEngine.Events;

	public class Graphic : UIBehaviour { public Color color = Color.white; }
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic { public string text = ""; }
	public class RawImage : MaskableGraphic { public Texture texture; }
	public class Selectable : UIBehaviour { }
	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string> { }
		public string text = "";
		/// <summary>Fired when the player finishes typing (the host's type command).</summary>
		public SubmitEvent onEndEdit = new SubmitEvent();
	}
	/// <summary>Setting isOn fires onValueChanged when it changes, from code too, as in Unity.</summary>
	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		bool ligado;
		public ToggleEvent onValueChanged = new ToggleEvent();
		public bool isOn { get { return ligado; } set { if (ligado == value) return; ligado = value; onValueChanged.Invoke(value); } }
	}
	/// <summary>The value is kept within its bounds; setting it fires onValueChanged when it changes.</summary>
	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		float valor;
		public float minValue;
		public float maxValue = 1;
		public bool wholeNumbers;
		public SliderEvent onValueChanged = new SliderEvent();
		public float value
		{
			get { return valor; }
			set
			{
				float v = Mathf.Clamp(wholeNumbers ? Mathf.Round(value) : value, minValue, maxValue);
				if (v == valor) return;
				valor = v;
				onValueChanged.Invoke(v);
			}
		}
	}
	public class Scrollbar : Selectable { public float value; public float size; }
}
