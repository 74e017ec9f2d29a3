using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh on cleared PlayerPrefs and drives it as a user would.</summary>
public abstract class SceneTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter log = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(this.log);
		PlayerPrefs.DeleteAll();
		this.Restart();
	}

	/// <summary>As a new process would: statics back to their first values, then the scene built and started.</summary>
	protected void Restart(float seconds = 3f)
	{
		Type[] types = typeof(GameR).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).OrderBy(t => t.Namespace == null).ToArray();
		foreach (Type type in types)
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
		}
		foreach (FieldInfo field in types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).Where(f => !f.IsLiteral && !f.IsInitOnly))
		{
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		foreach (Type type in types.Where(t => t.TypeInitializer != null))
		{
			// Reflection no longer reruns a type initializer, a call to it from IL does.
			DynamicMethod rerun = new DynamicMethod("Rerun", null, Type.EmptyTypes, type.Module, true);
			ILGenerator il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
		Scene.Build();
		Scene.Wait(seconds);
	}

	protected string Log
	{
		get { return this.log.ToString(); }
	}

	protected int Count(string text)
	{
		return this.Log.Split(text).Length - 1;
	}

	/// <summary>Runs a command as typed, lets a second pass, and returns the screen's lines.</summary>
	protected string[] Run(string command)
	{
		Assert.Null(Scene.Command(command));
		Scene.Wait(1f);
		return this.Screen();
	}

	protected string[] Screen()
	{
		return Scene.Screen().Split('\n');
	}

	protected static bool Seen(string name)
	{
		return Scene.Find<Transform>(name) != null;
	}

	public void Dispose()
	{
		Console.SetOut(this.console);
	}
}
