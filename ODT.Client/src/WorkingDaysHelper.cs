/*
 * Answers working-day questions from a cache of calendar rules, falling back to a Monday-to-Friday
 * week for any day no rule covers. Rules come from a loader set through SetRulesFunction, by
 * default returning an empty list, and a date before the cached start reloads the whole cache from
 * that date. AddWorkingDays, PassedWorkingDays and IsWorkingHours all rest on IsWorkingDay.
 */
using ODT.Common.Models;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ODT.Client;

public class WorkingDaysHelper
{
	private DateTime StartDate { get; set; }
	/// <summary>
	/// Maps each covered date, with time dropped, to whether it is a working day.
	/// </summary>
	private ConcurrentDictionary<DateTime, bool> _daysDictionary = new();
	private Func<DateTime, Task<List<CalendarRuleModel>>> _getRules;
	public WorkingDaysHelper()
	{
		_getRules = async (date) =>
		{
			return new List<CalendarRuleModel>();
		};
	}
	public async Task UpdateRules()
	{
		if (StartDate == DateTime.MinValue)
		{
			StartDate = DateTime.Today;
		}
		var rulesList = await _getRules(StartDate);
		SetRules(StartDate, rulesList);
	}
	public void SetRulesFunction(Func<DateTime, Task<List<CalendarRuleModel>>> func)
	{
		_getRules = func;
	}

	public void SetRules(DateTime start, List<CalendarRuleModel> rules)
	{
		StartDate = start.Date;
		_daysDictionary.Clear();
		foreach (var rule in rules)
		{
			for (DateTime index = rule.StartDate.Date; index <= rule.EndDate; index = index.AddDays(1))
			{
				// DaysType 0 marks a working day; where rules overlap, TryAdd keeps the first
				// rule's value.
				_daysDictionary.TryAdd(index, rule.DaysType == 0);
			}
		}
	}
	public async Task<bool> IsWorkingDay(DateTime date)
	{
		// Dates from StartDate on use the cache; an earlier date reloads rules starting at that
		// date.
		if (date < StartDate || StartDate == DateTime.MinValue)
		{
			if (_getRules is null)
			{
				return false;
			}
			var rulesList = await _getRules(date);
			SetRules(date, rulesList);
		}
		bool retVal;
		// Days no rule covers count as working unless they fall on Saturday or Sunday.
		if (!_daysDictionary.TryGetValue(date.Date, out retVal))
			retVal = !(date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday);
		return retVal;
	}
	public async Task<DateTime> AddWorkingDays(DateTime date, int days)
	{
		try
		{
			if (date < StartDate || StartDate == DateTime.MinValue)
			{
				if (_getRules is null)
				{
					return default;
				}
				var rulesList = await _getRules(date);
				SetRules(date, rulesList);
			}

			// From a working Friday with days 1, the first step reaches Saturday and the skip
			// lands on Monday; from a Saturday, the skip alone reaches Monday.
			for (int i = 0; i < days; i++)
			{
				if (await IsWorkingDay(date))
					date = date.AddDays(1);

				while (!await IsWorkingDay(date))
					date = date.AddDays(1);
			}

			return date;
		}
		catch (Exception e)
		{
			throw new Exception("Working days calculation error:" + e.Message);
		}
	}
	public async Task<int> PassedWorkingDays(DateTime start, DateTime end)
	{
		int retVal = 0;
		try
		{
			if (start < StartDate || StartDate == DateTime.MinValue)
			{
				if (_getRules is null)
				{
					return 0;
				}
				var rulesList = await _getRules(start);
				SetRules(start, rulesList);
			}
			DateTime date = start;
			// Counts working days from start up to but not including end; non-working runs are
			// passed without counting.
			while (date < end)
			{
				if (await IsWorkingDay(date))
				{
					date = date.AddDays(1);
					retVal++;
				}
				else
				{
					while (!await IsWorkingDay(date))
						date = date.AddDays(1);
				}
			}

			return retVal;
		}
		catch (Exception e)
		{
			throw new Exception("Working days calculation error:" + e.Message);
		}
	}
	public async Task<bool> IsWorkingHours(DateTime date)
	{
		bool workingDays = await IsWorkingDay(date);
		// Working hours run 09:00 to 18:00 on a working day, both ends included.
		DateTime startDate = new DateTime(date.Year, date.Month, date.Day, 9, 0, 0);
		DateTime endDate = new DateTime(date.Year, date.Month, date.Day, 18, 0, 0);
		return workingDays && date >= startDate && date <= endDate;
	}
}
