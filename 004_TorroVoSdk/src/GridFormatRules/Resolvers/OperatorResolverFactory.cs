/*
 * Maps each grid format rule operator to a delegate that builds its resolver, then creates
 * resolvers lazily and caches one instance per operator. The constructor's currentDateTime is
 * captured by the date-relative delegates. As a result, every resolver from one factory works
 * against the same reference time, however late it is first requested. Get checks the cache first,
 * then the delegate map, and returns null for an operator with no registration. The dictionaries
 * have no locking, and the cache is filled during Get calls.
 */
using System;
using System.Collections.Generic;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class OperatorResolverFactory
    {
        /// <summary>
        /// Delegates that build a resolver. The map is filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        private readonly Dictionary<GridFormatRuleOperator, Func<IOperatorResolver>> _map;
        /// <summary>
        /// Resolvers already built by Get, keyed by operator, so later calls for that operator
        /// return the same object.
        /// </summary>
        private readonly Dictionary<GridFormatRuleOperator, IOperatorResolver> _instanceMap;

        /// <summary>
        /// Pass the time that relative rules such as Today or LastNDays should treat as now; using
        /// a different time needs a new factory. Dictionary.Add throws on a duplicate key, so each
        /// operator can be registered only once here.
        /// </summary>
        public OperatorResolverFactory(DateTime currentDateTime)
        {
            _map = new Dictionary<GridFormatRuleOperator, Func<IOperatorResolver>>();
            _instanceMap = new Dictionary<GridFormatRuleOperator, IOperatorResolver>();

            // These resolvers take no constructor arguments and compare the values they are given
            // directly.
            _map.Add(GridFormatRuleOperator.Equal, () => { return new EqualOperator(); });
            _map.Add(GridFormatRuleOperator.NotEqual, () => { return new NotEqualOperator(); });
            _map.Add(GridFormatRuleOperator.In, () => { return new InOperator(); });
            _map.Add(GridFormatRuleOperator.NotIn, () => { return new NotInOperator(); });
            _map.Add(GridFormatRuleOperator.GreaterThan, () => { return new GreaterThanOperator(); });
            _map.Add(GridFormatRuleOperator.GreaterEqual, () => { return new GreaterEqualOperator(); });
            _map.Add(GridFormatRuleOperator.LessThan, () => { return new LessThanOperator(); });
            _map.Add(GridFormatRuleOperator.LessEqual, () => { return new LessEqualOperator(); });
            _map.Add(GridFormatRuleOperator.NotNull, () => { return new NotNullOperator(); });
            _map.Add(GridFormatRuleOperator.Null, () => { return new NullOperator(); });
            _map.Add(GridFormatRuleOperator.Like, () => { return new LikeOperator(); });
            _map.Add(GridFormatRuleOperator.NotLike, () => { return new NotLikeOperator(); });
            _map.Add(GridFormatRuleOperator.Contains, () => { return new ContainsOperator(); });
            _map.Add(GridFormatRuleOperator.DoesNotContain, () => { return new DoesNotContainOperator(); });
            _map.Add(GridFormatRuleOperator.StartsWith, () => { return new StartsWithOperator(); });
            _map.Add(GridFormatRuleOperator.DoesNotStartWith, () => { return new DoesNotStartWithOperator(); });
            _map.Add(GridFormatRuleOperator.EndsWith, () => { return new EndsWithOperator(); });
            _map.Add(GridFormatRuleOperator.DoesNotEndWith, () => { return new DoesNotEndWithOperator(); });

            // Each resolver in this group receives currentDateTime when it is first built, and the
            // cached instance keeps using it.
            _map.Add(GridFormatRuleOperator.InPast, () => { return new InPastOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.InFuture, () => { return new InFutureOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextXHours, () => { return new NextXHoursOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastXHours, () => { return new LastXHoursOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextXMinutes, () => { return new NextXMinutesOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastXMinutes, () => { return new LastXMinutesOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.Today, () => { return new TodayOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastNDays, () => { return new LastNDaysOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextNDays, () => { return new NextNDaysOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextNMonths, () => { return new NextNMonthsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextNYears, () => { return new NextNYearsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastNMonths, () => { return new LastNMonthsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastNYears, () => { return new LastNYearsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.OlderThanNDays, () => { return new OlderThanNDaysOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.OlderThanNMonths, () => { return new OlderThanNMonthsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.OlderThanNYears, () => { return new OlderThanNYearsOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.IsGreaterThanTodaysDate, () => { return new IsGreaterThanTodaysDateOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.IsLessThanTodaysDate, () => { return new IsLessThanTodaysDateOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.AfterNDays, () => { return new AfterNDaysOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.ThisMonth, () => { return new ThisMonthOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastMonth, () => { return new LastMonthOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextMonth, () => { return new NextMonthOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.ThisYear, () => { return new ThisYearOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastYear, () => { return new LastYearOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextYear, () => { return new NextYearOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.ThisWeek, () => { return new ThisWeekOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.LastWeek, () => { return new LastWeekOperator(currentDateTime); });
            _map.Add(GridFormatRuleOperator.NextWeek, () => { return new NextWeekOperator(currentDateTime); });
            // EqualsMonthNumber is registered without the reference time, unlike the date-relative
            // operators above it.
            _map.Add(GridFormatRuleOperator.EqualsMonthNumber, () => { return new EqualsMonthNumberOperator(); });
        }

        /// <summary>
        /// Returns the same instance on every call for an operator, so any state a resolver keeps
        /// is shared across calls. Unregistered operators give null, which callers must check.
        /// </summary>
        public IOperatorResolver Get(GridFormatRuleOperator ruleOperator)
        {
            if (_instanceMap.ContainsKey(ruleOperator))
            {
                return _instanceMap[ruleOperator];
            }

            if (_map.ContainsKey(ruleOperator))
            {
                // Runs the delegate and stores the result before returning it. For example, the
                // first Get(Equal) builds an EqualOperator and the second call returns that same
                // object.
                IOperatorResolver resolver = _map[ruleOperator]();
                _instanceMap.Add(ruleOperator, resolver);
                return resolver;
            }

            return null;
        }
    }
}
