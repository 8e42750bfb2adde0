using System.Windows.Input;
using QSF.ViewModels;

namespace QSF.Examples.NumericInputControl.FirstLookExample;

public enum Gender
{
	Male,
	Female,
}

public class FirstLookViewModel : ExampleViewModel
{
	private double age = 30;
	private double weight = 160;
	private double height = 5.8;
	private double activity = 3;
	private Gender gender = Gender.Male;
	private double calories;

	public FirstLookViewModel()
	{
		this.CalculateCommand = new Command(this.Calculate);
		this.Calculate();
	}

	public double Age { get => this.age; set => this.UpdateValue(ref this.age, value); }

	/// <summary>The weight in pounds.</summary>
	public double Weight { get => this.weight; set => this.UpdateValue(ref this.weight, value); }

	/// <summary>The height in feet.</summary>
	public double Height { get => this.height; set => this.UpdateValue(ref this.height, value); }

	/// <summary>Sports per week, 0 to 10.</summary>
	public double Activity { get => this.activity; set => this.UpdateValue(ref this.activity, value); }

	public IList<string> Genders { get; } = new[] { "Male", "Female" };

	public Gender Gender { get => this.gender; set => this.UpdateValue(ref this.gender, value); }

	public double Calories { get => this.calories; private set => this.UpdateValue(ref this.calories, value); }

	public ICommand CalculateCommand { get; }

	/// <summary>
	/// The daily calories: the Mifflin-St Jeor basal metabolic rate
	/// (10 x kg + 6.25 x cm - 5 x age, + 5 for men, - 161 for women), times the activity factor of the
	/// Harris-Benedict scale for the sports per week (1.2 none, 1.375 up to 3, 1.55 up to 5, 1.725 up to 7, 1.9 more).
	/// </summary>
	private void Calculate()
	{
		var kilograms = this.Weight * 0.45359237;
		var centimeters = this.Height * 30.48;
		var rate = (10 * kilograms) + (6.25 * centimeters) - (5 * this.Age) + (this.Gender == Gender.Male ? 5 : -161);
		var factor = this.Activity switch
		{
			0 => 1.2,
			<= 3 => 1.375,
			<= 5 => 1.55,
			<= 7 => 1.725,
			_ => 1.9,
		};
		this.Calories = rate * factor;
	}
}
