using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The app's scenes, in build order: each is built from the real classes, with what its Inspector
/// would set. Missing art is a named blank placeholder, filled into every Texture field and array
/// slot by the field's name.
/// </summary>
public static class Scenes
{
	public static readonly string[] names = { "staff", "setup", "calendar", "stafflist", "month", "samples", "notify", "apksize", "encoding" };

	/// <summary>DataSorting's url, from --url; null keeps the script's own.</summary>
	public static string url;

	public static void Build(int index)
	{
		switch (names[index])
		{
			case "staff":
				Add<ScreenInfo>();
				Add<Style>();
				Add<UITex>();
				UploadAndDownload downloader = Add<UploadAndDownload>();
				DataSorting sorting = Add<DataSorting>();
				sorting.downloader = downloader;
				if (url != null)
					sorting.url = url;
				Add<MainUI>();
				break;
			case "setup":
				Add<ScreenInfo>();
				Add<TextStyles>();
				Add<Setup_Textures>();
				Add<SubSetup_Textures>();
				FullSetup fullSetup = Add<FullSetup>();
				Add<LanguageSetup>();
				Add<GradeSetup>();
				Add<SubjectsSetup>();
				Add<TeachersSetup>().game = fullSetup.gameObject;
				Add<TeacherSelect>();
				Add<ClassroomsSetup>();
				Add<SubstitutionSetup>();
				Add<MIDSTREAM>();
				break;
			case "calendar":
				StartUp startUp = Add<StartUp>();
				startUp.startupOBJ = startUp.gameObject;
				startUp.screenInfoOBJ = Add<ScreenInfo>().gameObject;
				startUp.dateTimeOBJ = Add<DateTimeTex>(Add<Startup_DateTime>().gameObject).gameObject;
				startUp.calendarMonthsOBJ = Add<CalendarMonthsTex>().gameObject;
				for (int month = 1; month <= 12; month++)
				{
					CalendarMonth calendarMonth = Add<CalendarMonth>();
					calendarMonth.month = month;
					startUp.calendarMonthsArrayOBJ[month - 1] = calendarMonth.gameObject;
				}
				// After the months, so the month's label and arrows draw over the month view.
				startUp.cycleMonths = Add<IneractiveTex>(Add<CycleMonths>().gameObject).gameObject;
				GameObject calendar = Add<AddTaskTex>().gameObject;
				Add<GUIStyles>(calendar);
				Add<CalendarAddTask>(calendar);
				Add<CalendarSaveLocal>(calendar);
				Add<DateTimeChange>(calendar);
				startUp.calendarOBJ = calendar;
				break;
			case "stafflist":
				Add<ScreenInfo>();
				Add<Textures>();
				Add<StaffList>();
				break;
			case "month":
				Add<Calendar>();
				break;
			case "samples":
				Samples samples = Add<Samples>();
				samples.skin1 = new GUISkin();
				samples.selStrings = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
				break;
			case "notify":
				Add<TestGUI>();
				break;
			case "apksize":
				Add<ApkSizeTest>();
				break;
			case "encoding":
				Add<EncodingTest>();
				break;
		}
	}

	/// <summary>Adds the component to a new object named after it, or to the given object.</summary>
	static T Add<T>(GameObject gameObject = null) where T : MonoBehaviour, new()
	{
		T component = (gameObject ?? new GameObject(typeof(T).Name)).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
				field.SetValue(component, Placeholder(field.Name));
			if (field.FieldType.IsArray && typeof(Texture).IsAssignableFrom(field.FieldType.GetElementType()))
			{
				Array slots = (Array)field.GetValue(component);
				for (int i = 0; i < slots.Length; i++)
					slots.SetValue(Placeholder(field.Name + "[" + i + "]"), i);
			}
		}
		return component;
	}

	static Texture2D Placeholder(string name)
	{
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB4444, false);
		texture.name = name;
		return texture;
	}
}
