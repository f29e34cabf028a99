/*
 * Drives the profile setup scene through taps on its cards' edit buttons and on the rows of the
 * menus they open. It checks the drawn labels and the open flags and selections kept in the setup
 * scripts' statics. Buttons below the first screen are reached with wheel turns, which move what
 * lies under a fixed tap point.
 */
using UnityEngine;
using Xunit;

public class SetupTests
{
	const string languageEdit = "tap 370 247", gradeEdit = "tap 310 412", subjectsEdit = "tap 390 565", teachersEdit = "tap 360 720";

	/// <summary>
	/// Menu rows are 100.6 pixels apart from y 150, less the scroll; row 7 after a wheel of 500 is
	/// tapped at 150 + 704.2 - 500 = 354.2.
	/// </summary>
	static void TapSubjectRows(int first, int last, float scrolled = 0)
	{
		for (int row = first; row <= last; row++)
			Play.Run("tap 240 " + (150 + 100.6f * row - scrolled));
	}

	[Fact]
	public void LanguageAndGradePickersFillTheirCards()
	{
		Play.Start("setup");
		Play.Run(languageEdit, "tap 100 190", "wait 1");
		Assert.True(Play.Drew("Language :  English"));

		Play.Run(gradeEdit, "wait 1");
		Assert.True(Play.Drew("12"));
		Play.Run("tap 100 250", "wait 1");
		Assert.True(Play.Drew("Grade :  10"));
		Assert.Equal(10, GradeSetup.prefferedGradeInt);
	}

	[Fact]
	public void JuniorSubjectsDeselectScrollAndCloseAtEleven()
	{
		Play.Start("setup");
		Play.Run(subjectsEdit, "wait 1");
		Assert.True(Play.Drew("Creative Arts") || Play.Drew("Life Sciences"));
		TapSubjectRows(0, 1);
		// Tapping row 0 again removes it, which leaves eleven rows to pick: 1 to 6, then 7 to 10
		// after scrolling, and row 11 as the eleventh, which closes the menu.
		TapSubjectRows(0, 0);
		Assert.False(SubjectsSetup.selectedSubjectsJuniorBool[0]);

		TapSubjectRows(2, 6);
		Play.Run("wheel 240 400 500");
		TapSubjectRows(7, 10, 500);
		Assert.True(SubjectsSetup.subjectsIsOpen);
		TapSubjectRows(11, 11, 500);
		Assert.False(SubjectsSetup.subjectsIsOpen);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, SubjectsSetup.selectedSubjectsJunior);
	}

	[Fact]
	public void SeniorSubjectsFromGradeTenCloseAtSeven()
	{
		Play.Start("setup");
		// The tap at 100 250 picks grade 10, as the first test shows, and the subjects menu then
		// lists the senior subjects.
		Play.Run(gradeEdit, "tap 100 250", subjectsEdit, "wait 1");
		Assert.True(Play.Drew("Mathmatical Lit."));
		TapSubjectRows(0, 5);
		// Six rows are picked and row 1 is taken off; row 6 brings the count back to six, so the
		// menu stays open until row 1 is picked again as the seventh.
		TapSubjectRows(1, 1);
		TapSubjectRows(6, 6);
		Assert.True(SubjectsSetup.subjectsIsOpen);
		TapSubjectRows(1, 1);
		Assert.False(SubjectsSetup.subjectsIsOpen);
		Assert.Equal(new[] { 0, 0, 2, 3, 4, 5, 6, 1 }, SubjectsSetup.selectedSubjectsSenior);
	}

	[Fact]
	public void TeachersGiveARowTheTeacherPickedInTeacherSelect()
	{
		Play.Start("setup");
		Play.Run(teachersEdit, "wait 1");
		Assert.True(Play.Drew("English (HL)") && !Play.Drew("Profile Setup"));
		Play.Run("tap 100 155", "wait 1");
		Assert.True(Play.Drew("charl"));
		Play.Run("tap 100 356", "tap 100 256", "wait 1");

		Assert.Equal(new[] { "charl", null }, TeachersSetup.teacherForSubject[0..2]);
		Assert.False(TeacherSelect.teachersSelectIsOpen);
	}

	[Fact]
	public void EditButtonsBelowTheFirstScreenOpenOnceScrolledTo()
	{
		Play.Start("setup");
		Play.Run("tap 360 260");
		Assert.False(ClassroomsSetup.classroomsIsOpen);
		Play.Run("wheel 240 400 616", "tap 360 260");
		Assert.True(ClassroomsSetup.classroomsIsOpen);
		Play.Run("tap 360 417");
		Assert.True(SubstitutionSetup.substitutionIsOpen);
		Play.Run("tap 380 573");
		Assert.True(MIDSTREAM.mIDSTREAMIsOpen);
	}

	[Fact]
	public void OnlyOneMenuOpensAtATime()
	{
		Play.Start("setup");
		Play.Run(subjectsEdit, languageEdit, gradeEdit);
		Assert.True(SubjectsSetup.subjectsIsOpen);
		Assert.False(LanguageSetup.languageIsOpen || GradeSetup.gradeIsOpen);

		Play.Start("setup");
		// Repeating this sequence shuts MIDSTREAM, so on the second pass the same language tap
		// opens its menu.
		string[] midstreamThenLanguage = { "wheel 240 400 616", "tap 380 573", "wheel 240 400 -616", languageEdit };
		Play.Run(midstreamThenLanguage);
		Assert.True(MIDSTREAM.mIDSTREAMIsOpen);
		Assert.False(LanguageSetup.languageIsOpen);
		Play.Run(midstreamThenLanguage);
		Assert.False(MIDSTREAM.mIDSTREAMIsOpen);
		Assert.True(LanguageSetup.languageIsOpen);
	}
}
