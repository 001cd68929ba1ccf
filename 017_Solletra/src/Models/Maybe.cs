/*
 * Supplies an optional-value type and a rewriter for LINQ expressions that runs each member
 * access, method call and unary operation inside that type. Maybe<T> records whether it holds a
 * non-null value. Bind applies a function only in that case, and the Select extensions are built
 * on Bind. MaybeExpressionVisitor walks an expression and replaces each visited step with a Select
 * call over a Maybe source, first lifting plain sources through Unit. As a result, a null at a
 * step gives an empty Maybe instead of a null reference error.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Solletra.Models
{
	public struct Maybe<T>
	{
		public Maybe(T value)
			: this()
		{
			_value = value;
			// A null value makes an empty Maybe, so Unit(null) behaves like default(Maybe<T>).
			_hasValue = (value != null);
		}

		/// <summary>
		/// (1) If my input is wrapped in an Option…
		/// (2) …and my function wants an unwrapped value, 
		/// (3) …I can extend my function to handle inputs wrapped in an option by creating a new bind function.
		/// 
		/// (4) Takes an option and a function (1) and returns a new option.
		/// </summary>
		public static Maybe<TResult> Bind<TResult>(Maybe<T> source, Func<T, Maybe<TResult>> transform)
		{
			// For an empty source the transform is skipped, and an empty Maybe of the result type
			// is returned.
			return (source.HasValue ? transform(source.Value) : new Maybe<TResult>());
		}

		public static Maybe<T> Unit(T source)
		{
			return new Maybe<T>(source);
		}

		readonly bool _hasValue;

		public bool HasValue
		{
			get { return _hasValue; }
		}

		readonly T _value;

		public T Value
		{
			get
			{
				// Reading Value of an empty Maybe throws, so check HasValue first.
				if (!_hasValue)
					throw new InvalidOperationException("Has no value");
				return _value;
			}
		}
	}

	public class MaybeExpressionVisitor : ExpressionVisitor
	{
		#region ExpressionVisitor overrides

		protected override Expression VisitLambda<T>(Expression<T> node)
		{
			// Only the body is rewritten and the original parameters are reused; the lambda's
			// delegate type follows the rewritten body's type, which is a Maybe after CallSelect.
			return Expression.Lambda(Visit(node.Body), node.Parameters);
		}

		protected override Expression VisitMember(MemberExpression node)
		{
			Expression source = node;
			ParameterExpression transformParameter = null;
			// For an instance member, the target is rewritten first and the member is read from a
			// fresh parameter of the target's type. For a static member, the node itself becomes
			// the source and CallSelect creates the parameter.
			if (!IsStaticMember(node))
			{
				source = Visit(node.Expression);
				transformParameter = Expression.Parameter(node.Expression.Type);
			}
			var transformBody = Expression.MakeMemberAccess(transformParameter, node.Member);
			return CallSelect(source, transformParameter, transformBody);
		}

		protected override Expression VisitMethodCall(MethodCallExpression node)
		{
			Expression source = node;
			ParameterExpression transformParameter = null;
			var arguments = node.Arguments.ToArray();
			// For an extension method, the first argument is rewritten as the source, while the
			// call in the body stays static and keeps its original arguments.
			if (IsExtensionMethod(node))
			{
				source = Visit(arguments[0]);
			}
			else if (!IsStaticMethod(node))
			{
				source = Visit(node.Object);
				transformParameter = Expression.Parameter(node.Object.Type);
			}
			var transformBody = Expression.Call(transformParameter, node.Method, arguments);
			return CallSelect(source, transformParameter, transformBody);
		}

		protected override Expression VisitUnary(UnaryExpression node)
		{
			var parameter = Expression.Parameter(node.Operand.Type);
			return CallSelect(
				source: Visit(node.Operand),
				transformParameter: parameter,
				transformBody: Expression.MakeUnary(node.NodeType, parameter, node.Type, node.Method)
			);
		}

		#endregion

		#region Static Utilities

		static Expression CallSelect(Expression source, ParameterExpression transformParameter, Expression transformBody)
		{
			// A source that is not already a Maybe is wrapped. For example, a string expression
			// becomes Maybe<string>.Unit(expr), and string then becomes the Select source type.
			if (!source.Type.IsGenericType || source.Type.GetGenericTypeDefinition() != typeof(Maybe<>))
			{
				source = CallUnitMethod(source);
			}
			var resultSourceType = source.Type.GetGenericArguments()[0];
			var resultTransformType = transformBody.Type;
			var method = GetSelectMethod(resultSourceType, resultTransformType);
			if (transformParameter == null)
			{
				transformParameter = Expression.Parameter(resultSourceType);
			}
			return Expression.Call(method, source, Expression.Lambda(transformBody, transformParameter));
		}

		static MethodCallExpression CallUnitMethod(Expression expression)
		{
			var method = GetUnitMethod(expression.Type);
			return Expression.Call(method, expression);
		}

		static System.Reflection.MethodInfo GetSelectMethod(Type sourceType, Type resultType)
		{
			// Picks the two-parameter Select, the overload without an alternative, and closes it
			// over the source and result types.
			return typeof(MaybeExtensions)
				.GetMethods()
				.First(x => (x.Name == "Select" && x.GetParameters().Count() == 2))
				.MakeGenericMethod(sourceType, resultType);
		}

		static System.Reflection.MethodInfo GetUnitMethod(Type wrappedType)
		{
			return typeof(Maybe<>)
				.MakeGenericType(wrappedType)
				.GetMethod("Unit", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
		}

		static bool IsStaticMember(MemberExpression node)
		{
			return (node.Expression == null);
		}

		static bool IsStaticMethod(MethodCallExpression node)
		{
			return (node.Object == null);
		}

		bool IsExtensionMethod(MethodCallExpression node)
		{
			var method = node.Method;
			var declaringType = method.DeclaringType;
			if (declaringType == null)
				return false;

			// Recognizes an extension method by its metadata: a static method marked with
			// ExtensionAttribute, declared in a non-generic, non-nested class that is also marked
			// with the attribute. Static classes appear as sealed through reflection.
			var isExtension = (
				method.IsStatic &&
				method.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false) &&
				!declaringType.IsGenericType &&
				!declaringType.IsNested &&
				declaringType.IsSealed &&
				declaringType.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false)
				);
			return isExtension;
		}

		#endregion
	}

	public static class MaybeExtensions
	{
		public static Maybe<TResult> Select<TSource, TResult>(this Maybe<TSource> source, Func<TSource, TResult> transform)
		{
			// The transform's result is wrapped with Unit, so a null result also gives an empty
			// Maybe.
			return Maybe<TSource>.Bind(source, x => Maybe<TResult>.Unit(transform(x)));
		}

		public static TResult Select<TSource, TResult>(this Maybe<TSource> source, Func<TSource, TResult> transform, TResult alternative)
		{
			var result = Maybe<TSource>.Bind(source, x => Maybe<TResult>.Unit(transform(x)));
			// The alternative is returned both when the source is empty and when the transform
			// returns null.
			return (result.HasValue) ? result.Value : alternative;
		}
	}
}
