namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math
{
	using System.Collections.Generic;
	using Helpers;
	using Operations.api;
	using Operations.impl;


	/// <summary>
	/// This is the class that applies the math operation to the values. (For the effects)
	/// </summary>
	public static class MathOperator
	{
		/// <summary>
		/// Use this lookup to inject other operations
		/// </summary>
		private static Dictionary<MathOperations, IMathOperation> operationLookUp = new Dictionary<MathOperations, IMathOperation>(MathOperationsComparer.Instance)
		{
			{MathOperations.Adding, new AddingMathOperation()},
			{MathOperations.Subtracting, new SubstractingMathOperation()},
			{MathOperations.Multiplying, new MultiplicatingMathOperation()},
			{MathOperations.Dividing, new DividingMathOperation()}
		};

		/// <summary>
		/// This is the central method of this class. Here you can apply the math operations
		/// </summary>
		/// <param name="operationType">The operation to apply</param>
		/// <param name="valueA">The first/current value</param>
		/// <param name="valueB">The second/operating value</param>
		/// <returns>Returns the result of the math operation</returns>
		public static float ExecuteOperation(MathOperations operationType, float valueA, float valueB)
		{
			// An operation type that is not in the lookup gives back valueA unchanged.
			var operation = GetOperation(operationType);

			return operation.Execute(valueA, valueB);
		}

		private static IMathOperation GetOperation(MathOperations operationType)
		{
			IMathOperation operation;
			
			if (!operationLookUp.TryGetValue(operationType, out operation))
			{
				// A new empty operation is made for each miss. It is not stored, so the lookup
				// never changes.
				operation = new EmptyMathOperation();
			}

			return operation;
		}
	}
}
