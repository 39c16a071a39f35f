/*
 * Checks that the backends let database failures reach the caller as exceptions, and that a failed
 * save leaves no rows behind. Each test starts with FreshData from TestSupport and reads or
 * changes the database through its Sql helper, whose counts come back as long. The second test
 * changes the shared Constants.USER_SETTINGS database path and leaves it changed when it ends.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using KF.Model;
using Xunit;
using static KF.Tests.TestSupport;

namespace KF.Tests
{
	/// <summary>What the backends do when the database refuses a write or can't be opened.</summary>
	public class BackendTests
	{
		/// <summary>
		/// Builds a recipe whose only item has a quantity but gets no ingredient here, the input
		/// that makes both calculation saves below throw.
		/// </summary>
		private static Recipe RecipeWithAnItemWithoutIngredient()
		{
			Recipe recipe = new Recipe("Gulasch");
			recipe.Add(new RecipeItem(recipe) { Quantity = 1 });
			return recipe;
		}

		[Fact]
		public void FailedSaveIsReportedAndLeavesNothingStored()
		{
			FreshData();
			Assert.ThrowsAny<Exception>(() => new RecipeCalculationBackend().Save(new RecipeCalculation(RecipeWithAnItemWithoutIngredient())));
			Buffet buffet = new Buffet("Sommerfest");
			buffet.Add(RecipeWithAnItemWithoutIngredient());
			Assert.ThrowsAny<Exception>(() => new BuffetCalculationBackend().Save(new BuffetCalculation(buffet)));
			// A sum of zero over all four tables shows that neither failed save kept any of its
			// recipe, buffet or calculation rows.
			Assert.Equal(0L, Sql("SELECT (SELECT COUNT(*) FROM recipes) + (SELECT COUNT(*) FROM recipeCalculations) + (SELECT COUNT(*) FROM buffets) + (SELECT COUNT(*) FROM buffetCalculations)"));

			// A name may be used once.
			Sql("CREATE UNIQUE INDEX OneName1 ON categories (Description); CREATE UNIQUE INDEX OneName2 ON courses (Description); CREATE UNIQUE INDEX OneName3 ON ingredients (Description)");
			// The first Suppen is stored; the second breaks the unique index, and that
			// SQLiteException must reach the caller.
			new CategoryBackend().Save(new Category("Suppen", 1));
			Assert.Throws<SQLiteException>(() => new CategoryBackend().Save(new Category("Suppen", 1)));
			List<Course> courses = new List<Course> { new Course(Guid.NewGuid()), new Course(Guid.NewGuid()) };
			courses.ForEach(c => c.Description = "Vorspeise");
			// Two distinct courses share one name, so the list save fails; the count of zero on
			// the next line shows the first course was not kept either, so saving a list stores
			// all or nothing.
			Assert.Throws<SQLiteException>(() => new CourseBackend().Save(courses));
			Assert.Equal(0L, Sql("SELECT COUNT(*) FROM courses WHERE Description = 'Vorspeise'"));
			new IngredientBackend().Save(new Ingredient { Description = "Mehl" });
			Assert.Throws<SQLiteException>(() => new IngredientBackend().Save(new Ingredient { Description = "Mehl" }));
		}

		[Fact]
		public void DeleteOnADatabaseThatCannotBeOpenedReportsWhy()
		{
			FreshData();
			// Points at a file under a folder that nothing in this test creates, so opening the
			// database fails and each Delete below must throw.
			Constants.USER_SETTINGS.DatabasePath = Path.Combine(Constants.DATA_PATH, "fehlt", "database.db3");
			Category category = new Category("Suppen", 1);
			Assert.Throws<SQLiteException>(() => new CategoryBackend().Delete(ref category));
			Ingredient ingredient = new Ingredient();
			Assert.Throws<SQLiteException>(() => new IngredientBackend().Delete(ref ingredient));
			RecipeCalculation recipeCalculation = new RecipeCalculation(new Recipe("Gulasch"));
			Assert.Throws<SQLiteException>(() => new RecipeCalculationBackend().Delete(ref recipeCalculation));
			BuffetCalculation buffetCalculation = new BuffetCalculation(new Buffet("Sommerfest"));
			Assert.Throws<SQLiteException>(() => new BuffetCalculationBackend().Delete(ref buffetCalculation));
		}
	}
}
