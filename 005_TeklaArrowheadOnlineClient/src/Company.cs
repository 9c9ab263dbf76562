/*
 * Runs company lookups by building SQL text over the Company table, wrapping it in a
 * JdbcQueryDefinition typed to the object-model Company, and sending it to the server as a Query
 * command through a fresh ServerCommands instance. Each method returns the server Response
 * unchanged and keeps no state between calls. The private constructor means the class is used only
 * through its static methods.
 */
#region Imports

using System.Collections;
using System.Collections.Generic;
using System.Text;

using Tenduke.Client.Client;
using Tenduke.Commands;
using Tenduke.ObjectModel;
using Tenduke.Patterns;
using Tenduke.ServerInterface.Command;

using Tenduke.Binding.Sql;
using Tenduke.Patterns.DataProvider;
using Tenduke.Utilities.Jdbc;

using Tekla.ArrowheadOnline.Client.Commands;

#endregion


namespace Tekla.ArrowheadOnline.Client
{
  /**
   * Provides functions for querying companies.
   */
  public sealed class Company
  {
    #region Construction

    /**
     * Constructor.
     */
    private Company() {}
    
    #endregion
    
    #region Methods
		
		/**
		 * Query companies by name match at the beginning.
		 * @param companyNameBegin name begins with
		 * @return Arrowhead Online response
		 */
		public static Response QueryCompanies(string companyNameBegin)
		{
			Response response = null;
			
			StringBuilder queryBuilder = new StringBuilder();
			if (companyNameBegin != null)
			{
				queryBuilder.Append(companyNameBegin);
			}
			// The trailing '%' turns the LIKE into a prefix match: "Tek" becomes "Tek%", and a
			// null argument leaves just "%", which matches every name. Any '%' or '_' inside the
			// argument also acts as a wildcard.
			queryBuilder.Append('%');
			
			// The pattern is bound to the single '?' placeholder as a parameter, not spliced into
			// the SQL string.
			StringTypeSetter namePattern = new StringTypeSetter(queryBuilder.ToString());
			IList paramValues = new List<StringTypeSetter>(1);
			paramValues.Add(namePattern);

			string sql = "SELECT * FROM Company WHERE companyName LIKE ?";
			
			QueryDefinition<Tenduke.ObjectModel.Company> queryDefinition = new JdbcQueryDefinition<Tenduke.ObjectModel.Company>(sql, paramValues);			
			
			ServerCommands serverCommands = new ServerCommands();
			Query<Tenduke.ObjectModel.Company> query = new Query<Tenduke.ObjectModel.Company>();
			query.QueryDefinition = queryDefinition;
			response = serverCommands.ExecuteCommand(query);
			return response;
		}
		
		public static Response QueryAllCompanies()
		{
			Response response = null;
			
			// The list is empty because this SQL has no '?' placeholders to bind.
			IList paramValues = new List<StringTypeSetter>(0);

			string sql = "SELECT * FROM Company";
			
			QueryDefinition<Tenduke.ObjectModel.Company> queryDefinition = new JdbcQueryDefinition<Tenduke.ObjectModel.Company>(sql, paramValues);			

			ServerCommands serverCommands = new ServerCommands();
			Query<Tenduke.ObjectModel.Company> query = new Query<Tenduke.ObjectModel.Company>();
			query.QueryDefinition = queryDefinition;
			response = serverCommands.ExecuteCommand(query);
			return response;
		}

		public static Response QueryAllCompanyNames()
		{
			Response response = null;
			
			IList paramValues = new List<StringTypeSetter>(0);

			string sql = "SELECT companyName FROM Company";
			
			QueryDefinition<Tenduke.ObjectModel.Company> queryDefinition = new JdbcQueryDefinition<Tenduke.ObjectModel.Company>(sql, paramValues);			

			ServerCommands serverCommands = new ServerCommands();
			Query<Tenduke.ObjectModel.Company> query = new Query<Tenduke.ObjectModel.Company>();
			query.QueryDefinition = queryDefinition;
			response = serverCommands.ExecuteCommand(query);
			return response;
		}

    #endregion

	}
}
