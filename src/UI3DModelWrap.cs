/*
 * Exposes the UI3DModel component to Lua through the ToLua binding layer. Register declares the
 * class with MonoBehaviour as its base, then maps method names, the __eq and __tostring
 * metamethods, and getter/setter pairs for properties to the static callbacks below. Each callback
 * reads its arguments from the Lua stack referenced by L and forwards them to the component. It
 * then returns how many values it pushed back: 0 for methods and setters, 1 for getters and
 * equality. Any C# exception is caught inside the callback and passed to LuaDLL.toluaL_exception,
 * so it reaches Lua as an error instead of unwinding through native code.
 */
using System;
using LuaInterface;

public class UI3DModelWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua lookups that miss the entries below fall back
		// to the base class bindings; BeginClass and EndClass must bracket every RegFunction and
		// RegVar call.
		L.BeginClass(typeof(UI3DModel), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetModel", new LuaCSFunction(UI3DModelWrap.SetModel));
		L.RegFunction("SetPos", new LuaCSFunction(UI3DModelWrap.SetPos));
		L.RegFunction("SetModelObj", new LuaCSFunction(UI3DModelWrap.SetModelObj));
		// __eq makes Lua's == on two UI3DModel userdata run op_Equality, and __tostring reuses the
		// shared ToLua helper.
		L.RegFunction("__eq", new LuaCSFunction(UI3DModelWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: a read such as m.ModelPos calls the getter,
		// and an assignment such as m.ModelPos = v calls the setter.
		L.RegVar("ModelABName", new LuaCSFunction(UI3DModelWrap.get_ModelABName), new LuaCSFunction(UI3DModelWrap.set_ModelABName));
		L.RegVar("ModelPos", new LuaCSFunction(UI3DModelWrap.get_ModelPos), new LuaCSFunction(UI3DModelWrap.set_ModelPos));
		L.RegVar("ModelRotation", new LuaCSFunction(UI3DModelWrap.get_ModelRotation), new LuaCSFunction(UI3DModelWrap.set_ModelRotation));
		L.RegVar("IsCanDray", new LuaCSFunction(UI3DModelWrap.get_IsCanDray), new LuaCSFunction(UI3DModelWrap.set_IsCanDray));
		L.RegVar("IsInitAnim", new LuaCSFunction(UI3DModelWrap.get_IsInitAnim), new LuaCSFunction(UI3DModelWrap.set_IsInitAnim));
		L.RegVar("IsUIEffect", new LuaCSFunction(UI3DModelWrap.get_IsUIEffect), new LuaCSFunction(UI3DModelWrap.set_IsUIEffect));
		L.RegVar("CameraSize", new LuaCSFunction(UI3DModelWrap.get_CameraSize), new LuaCSFunction(UI3DModelWrap.set_CameraSize));
		L.RegVar("modelTran", new LuaCSFunction(UI3DModelWrap.get_modelTran), new LuaCSFunction(UI3DModelWrap.set_modelTran));
		L.RegVar("rtCamera", new LuaCSFunction(UI3DModelWrap.get_rtCamera), new LuaCSFunction(UI3DModelWrap.set_rtCamera));
		L.RegVar("ModelName", new LuaCSFunction(UI3DModelWrap.get_ModelName), new LuaCSFunction(UI3DModelWrap.set_ModelName));
		// rectTransform is registered with a null setter, so Lua can read it but not assign it.
		L.RegVar("rectTransform", new LuaCSFunction(UI3DModelWrap.get_rectTransform), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// compiled platforms require for callbacks handed out as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetModel(IntPtr L)
	{
		int result;
		try
		{
			// Three stack slots are expected because colon syntax passes the receiver first:
			// m:SetModel("ab", "name") puts m in slot 1 and the two strings in slots 2 and 3, and
			// any other count is rejected.
			ToLua.CheckArgsCount(L, 3);
			// CheckObject verifies that slot 1 is a UI3DModel before the cast, unlike the property
			// callbacks below, which use the unchecked ToObject.
			UI3DModel ui3DModel = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			string modelABName = ToLua.CheckString(L, 2);
			string modelName = ToLua.CheckString(L, 3);
			ui3DModel.SetModel(modelABName, modelName);
			// Zero tells Lua the call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error here; passing null attaches no receiver and no
			// nil-index message, unlike the property callbacks.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI3DModel ui3DModel = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			// ToVector3 reads the Lua value in slot 2 into a C# struct, so the component receives
			// a copy.
			UnityEngine.Vector3 pos = ToLua.ToVector3(L, 2);
			ui3DModel.SetPos(pos);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetModelObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI3DModel ui3DModel = (UI3DModel)ToLua.CheckObject<UI3DModel>(L, 1);
			// The non-generic CheckObject checks slot 2 against GameObject by runtime Type before
			// the cast.
			UnityEngine.GameObject modelObj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			ui3DModel.SetModelObj(modelObj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so if either operand is not a Unity object the cast
			// throws InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is Unity's overloaded == on UnityEngine.Object, so two different objects that
			// have both been destroyed compare equal, because Unity treats a destroyed object as
			// null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ModelABName(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass the receiver, possibly null, to
		// the exception helper together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// ToObject does not type-check slot 1; if the slot holds nil, obj stays null and
			// reading the property throws, which the catch reports with the message below.
			obj = ToLua.ToObject(L, 1);
			string modelABName = ((UI3DModel)obj).ModelABName;
			LuaDLL.lua_pushstring(L, modelABName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelABName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ModelPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 modelPos = ((UI3DModel)obj).ModelPos;
			// Vector3 is a struct, so Lua receives a copy; changing its fields in Lua does not
			// move the model until the value is assigned back through set_ModelPos.
			ToLua.Push(L, modelPos);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelPos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ModelRotation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 modelRotation = ((UI3DModel)obj).ModelRotation;
			ToLua.Push(L, modelRotation);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelRotation on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsCanDray(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isCanDray = ((UI3DModel)obj).IsCanDray;
			LuaDLL.lua_pushboolean(L, isCanDray);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsCanDray on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsInitAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isInitAnim = ((UI3DModel)obj).IsInitAnim;
			LuaDLL.lua_pushboolean(L, isInitAnim);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsInitAnim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsUIEffect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isUIEffect = ((UI3DModel)obj).IsUIEffect;
			LuaDLL.lua_pushboolean(L, isUIEffect);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsUIEffect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CameraSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float cameraSize = ((UI3DModel)obj).CameraSize;
			// The float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, cameraSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CameraSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_modelTran(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform modelTran = ((UI3DModel)obj).modelTran;
			// The cast to UnityEngine.Object selects the Push overload for Unity objects instead
			// of the general object one.
			ToLua.Push(L, (UnityEngine.Object)modelTran);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index modelTran on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rtCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Camera rtCamera = ((UI3DModel)obj).rtCamera;
			// Camera is a sealed type, so PushSealed can bind the value to Camera's own metatable
			// without looking up its runtime type.
			ToLua.PushSealed<UnityEngine.Camera>(L, rtCamera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index rtCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ModelName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			string modelName = ((UI3DModel)obj).ModelName;
			LuaDLL.lua_pushstring(L, modelName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rectTransform(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.RectTransform rectTransform = ((UI3DModel)obj).rectTransform;
			// This is the same sealed-type push as rtCamera, here for RectTransform.
			ToLua.PushSealed<UnityEngine.RectTransform>(L, rectTransform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index rectTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ModelABName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters take the receiver from slot 1 and the new value from slot 2, as Lua passes
			// them for m.ModelABName = value; the value is read before the assignment, so a read
			// that throws leaves the property unchanged.
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			string modelABName = ToLua.CheckString(L, 2);
			ui3DModel.ModelABName = modelABName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelABName on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ModelPos(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			UnityEngine.Vector3 modelPos = ToLua.ToVector3(L, 2);
			// The struct read from Lua is copied into ModelPos, so later edits to the Lua value do
			// not reach the component.
			ui3DModel.ModelPos = modelPos;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelPos on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ModelRotation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			UnityEngine.Vector3 modelRotation = ToLua.ToVector3(L, 2);
			ui3DModel.ModelRotation = modelRotation;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelRotation on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsCanDray(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			bool isCanDray = LuaDLL.luaL_checkboolean(L, 2);
			ui3DModel.IsCanDray = isCanDray;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsCanDray on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsInitAnim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			bool isInitAnim = LuaDLL.luaL_checkboolean(L, 2);
			ui3DModel.IsInitAnim = isInitAnim;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsInitAnim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsUIEffect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			bool isUIEffect = LuaDLL.luaL_checkboolean(L, 2);
			ui3DModel.IsUIEffect = isUIEffect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsUIEffect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CameraSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			// luaL_checknumber yields a double, and the cast narrows it: 0.1 becomes the nearest
			// float, about 0.100000001, and magnitudes above about 3.4e38 become infinity.
			float cameraSize = (float)LuaDLL.luaL_checknumber(L, 2);
			ui3DModel.CameraSize = cameraSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CameraSize on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_modelTran(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			// The generic CheckObject checks that slot 2 is a Transform before the cast; the
			// assignment then replaces the stored reference.
			UnityEngine.Transform modelTran = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			ui3DModel.modelTran = modelTran;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index modelTran on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rtCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			// rtCamera is checked against Camera by runtime Type, the same non-generic form that
			// SetModelObj uses.
			UnityEngine.Camera rtCamera = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			ui3DModel.rtCamera = rtCamera;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index rtCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ModelName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI3DModel ui3DModel = (UI3DModel)obj;
			string modelName = ToLua.CheckString(L, 2);
			ui3DModel.ModelName = modelName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ModelName on a nil value");
		}
		return result;
	}
}
