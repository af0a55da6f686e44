/*
 * Converts exercises into an XML tree: a root element holds one exercise element per exercise,
 * which nests an exLog element per log, which nests an exSet element per set. Each GetXContent
 * overload yields one level's attributes and children, which the enclosing XElement constructor
 * enumerates.
 */
using Domain;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Models
{
	public class XmlModel
	{
		public static XDocument ToXDoc(IEnumerable<Exercise> exercises)
		{
			var doc = new XDocument(new XElement("root", exercises.Select(x => new XElement("exercise", GetXContent(x)))));
			return doc;
		}

		private static IEnumerable<XObject> GetXContent(Exercise exercise)
		{
			// A null DisplayName is written as "no-name", so every exercise element carries a name
			// attribute.
			yield return new XAttribute("name", exercise.DisplayName ?? "no-name");

			if (exercise.ExerciseLogs != null && exercise.ExerciseLogs.Count > 0)
				foreach (var log in exercise.ExerciseLogs)
					yield return new XElement("exLog", GetXContent(log));
		}

		private static IEnumerable<XObject> GetXContent(ExerciseLog log)
		{
			// The date appears twice: as the exact ticks attribute and as readable text, e.g.
			// "2024 March 05 14:30:00".
			yield return new XElement("date",
				new XAttribute("ticks", log.LogDate.Ticks),
				log.LogDate.ToString("yyyy MMMM dd HH:mm:ss"));

			if (log.Sets != null && log.Sets.Count > 0)
				foreach (var exSet in log.Sets)
					yield return new XElement("exSet", GetXContent(exSet));
		}

		private static IEnumerable<XObject> GetXContent(SetLog exSet)
		{
			yield return new XAttribute("endDate", exSet.EndDateTime.Ticks);
			yield return new XAttribute("weight", exSet.Weight);
			yield return new XAttribute("reps", exSet.Repetitions);
		}
	}
}
