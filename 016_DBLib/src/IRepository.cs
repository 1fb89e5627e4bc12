using System;
using System.Collections.Generic;
using System.Data;

namespace DBLib
{
  /// <summary>
  /// Represents objects that are persisted in a data store.
  /// </summary>
  public interface IRepository<T>
  {
    /// <summary>
    /// Write and a single object to a data store.
    /// </summary>
    /// <param name="item">The object to write.</param>
    /// <returns>The ID of the object written.</returns>
    Int32 Create(T item);

    /// <summary>
    /// Write an object to a data store within a transaction.
    /// </summary>
    /// <param name="item">The object to write.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns>The ID of the object written.</returns>
    Int32 Create(T item, IDbCommand command);

    /// <summary>
    /// Update the data associated with an object in the data store.
    /// </summary>
    /// <param name="item">The object to update.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Update(T item);

    /// <summary>
    /// Update the data associated with an object in the data store, using a transaction.
    /// </summary>
    /// <param name="item">The object to update.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Update(T item, IDbCommand command);

    /// <summary>
    /// Delete an object from the data store.
    /// </summary>
    /// <param name="item">The object to delete.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Delete(T item);

    /// <summary>
    /// Delete an object from the data store in the context of a transaction.
    /// </summary>
    /// <param name="item">The object to delete.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Delete(T item, IDbCommand command);

    /// <summary>
    /// Delete a set of object from the data store.
    /// </summary>
    /// <param name="itemList">The list of objects to delete.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Delete(List<T> itemList);
    
    /// <summary>
    /// Delete a set of object from the data store in the context of a transaction.
    /// </summary>
    /// <param name="itemList">The list of objects to delete.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Delete(List<T> itemList, IDbCommand command);

    /// <summary>
    /// Delete a set of object from the data store in the context of a transaction.
    /// </summary>
    /// <param name="filter">The condition to HMI values of property</param>
    /// <param name="command">An open transaction.</param>
    /// <returns>The number of rows changed (should be 1 if the operation is successful
    /// and 0 if it fails).</returns>
    Int32 Delete(String filter, IDbCommand command);

    /// <summary>
    /// Delete all the objects in the data store.
    /// </summary>
    /// <returns></returns>
    Int32 Purge();

    /// <summary>
    /// Delete all the objects in the data store in the context of a transaction.
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    Int32 Purge(IDbCommand command);

    /// <summary>
    /// Return all the objects in the data store.
    /// </summary>
    /// <returns>A list of objects in the data store.</returns>
    List<T> ToList();

    /// <summary>
    /// Return all the objects in the data store in the context of a transaction.
    /// </summary>
    /// <param name="command">An open transaction.</param>
    /// <returns>A list of objects in the data store.</returns>
    List<T> ToList(IDbCommand command);

    /// <summary>
    /// Get a subset of the objects in the data store. This is particularly useful
    /// if you're in 'Widow Mode' and want to page the data as the user scrolls.
    /// </summary>
    /// <param name="startIndex">The start index of the subset requested.</param>
    /// <param name="itemNumber">The number of items request.</param>
    /// <param name="sortBy">Sort the list of obejcts by a defined field.</param>
    /// <param name="ascending">If true the sorting is ascending, false for descending.</param>
    /// <param name="where">A logic statement to select only those outputs that match the <paramref name="where"/> statement.</param>
    /// <returns></returns>
    List<T> ToList(Int64 startIndex, Int32 itemNumber, String sortBy, Boolean ascending, String where);

    /// <summary>
    /// Get a subset of the objects in the data store in the context of a transaction.
    /// This is particularly useful if you're in 'Widow Mode' and want to page the data
    /// as the user scrolls.
    /// </summary>
    /// <param name="startIndex">The start index of the subset requested.</param>
    /// <param name="itemNumber">The number of items request.</param>
    /// <param name="sortBy">Sort the list of obejcts by a defined field.</param>
    /// <param name="ascending">If true the sorting is ascending, false for descending.</param>
    /// <param name="where">A logic statement to select only those outputs that match the <paramref name="where"/> statement.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns></returns>
    List<T> ToList(Int64 startIndex, Int32 itemNumber, String sortBy, Boolean ascending, String where, IDbCommand command);

    /// <summary>
    /// Get a subset of the objects in the data store. This is particularly useful
    /// if you're in 'Widow Mode' and want to page the data as the user scrolls.
    /// </summary>
    /// <param name="startIndex">The start index of the subset requested.</param>
    /// <param name="itemNumber">The number of items request.</param>
    /// <param name="sortBy">Sort the list of obejcts by a defined field.</param>
    /// <param name="ascending">If true the sorting is ascending, false for descending.</param>
    /// <param name="where">A logic statement to select only those outputs that match the <paramref name="where"/> statement.</param>
    /// <param name="fields">The list of SQL fields to get.</param>
    /// <returns></returns>
    List<T> ToList(Int64 startIndex, Int32 itemNumber, String sortBy, Boolean ascending, String where, String fields);

    /// <summary>
    /// Get a subset of the objects in the data store in the context of a transaction.
    /// This is particularly useful if you're in 'Widow Mode' and want to page the data
    /// as the user scrolls.
    /// </summary>
    /// <param name="startIndex">The start index of the subset requested.</param>
    /// <param name="itemNumber">The number of items request.</param>
    /// <param name="sortBy">Sort the list of obejcts by a defined field.</param>
    /// <param name="ascending">If true the sorting is ascending, false for descending.</param>
    /// <param name="where">A logic statement to select only those outputs that match the <paramref name="where"/> statement.</param>
    /// <param name="fields">The list of SQL fields to get.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns></returns>
    List<T> ToList(Int64 startIndex, Int32 itemNumber, String sortBy, Boolean ascending, String @where, String fields, IDbCommand command);

    /// <summary>
    /// Returns the index of the object in a list given a displayed entry.
    /// </summary>
    /// <param name="fieldName">The name of the field to set.</param>
    /// <param name="fieldValue">The new value of the field.</param>
    /// <param name="orderBy">The field to sort the list by.</param>
    /// <param name="ascendingOrder">Define if the list is sorted ascending or descending.</param>
    /// <param name="filter">Filter the list.</param>
    /// <returns></returns>
    Int32? GetPosition(String fieldName, String fieldValue, String orderBy, Boolean ascendingOrder, String filter);

    /// <summary>
    /// Returns the index of the object in a list given a displayed entry.
    /// </summary>
    /// <param name="fieldName">The name of the field to set.</param>
    /// <param name="fieldValue">The new value of the field.</param>
    /// <param name="orderBy">The field to sort the list by.</param>
    /// <param name="ascendingOrder">Define if the list is sorted ascending or descending.</param>
    /// <param name="filter">Filter the list.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns></returns>
    Int32? GetPosition(String fieldName, String fieldValue, String orderBy, Boolean ascendingOrder, String filter, IDbCommand command);

    /// <summary>
    /// Returns the index of the object in a list given a value of an object.
    /// </summary>
    /// <param name="item">The object with the values to find.</param>
    /// <param name="sortBy">The field to sort the list by.</param>
    /// <param name="ascending">Define if the list is sorted ascending or descending.</param>
    /// <param name="where">Filter the list.</param>
    /// <param name="command">An open transaction.</param>
    /// <returns></returns>
    Int32? GetPosition(T item, String sortBy, Boolean ascending, String where, IDbCommand command);

    /// <summary>
    /// Returns the index of the object in a list given a value of an object.
    /// </summary>
    /// <param name="item">The object with the values to find.</param>
    /// <param name="sortBy">The field to sort the list by.</param>
    /// <param name="ascending">Define if the list is sorted ascending or descending.</param>
    /// <param name="where">Filter the list.</param>
    /// <returns></returns>
    Int32? GetPosition(T item, String sortBy, Boolean ascending, String where);

    /// <summary>
    /// Returns how many stored objects match the filter condition.
    /// </summary>
    Int32 Count(String filter);

    /// <summary>
    /// Same count as the filter-only overload, but run on the given command so it sees the open
    /// transaction's uncommitted rows.
    /// </summary>
    Int32 Count(String filter, IDbCommand command);

    /// <summary>
    /// Size reported after the most recent load; read-only here, so only an implementation can
    /// change it.
    /// </summary>
    Int32 LastSize { get;  }

    /// <summary>
    /// Returns a single object matching the where condition.
    /// </summary>
    T Select(String where);

    /// <summary>
    /// Same lookup as the where-only overload, run on the given command inside its open
    /// transaction.
    /// </summary>
    T Select(String where, IDbCommand command);

    /// <summary>
    /// Returns raw rows rather than typed objects, sorted by orderBy in the direction given by
    /// ascOrder and restricted by filter.
    /// </summary>
    DataRow[] GetRows(String orderBy, Boolean ascOrder, String filter);

    /// <summary>
    /// Same rows as the overload without a command, read through the given command so the query
    /// joins its transaction.
    /// </summary>
    DataRow[] GetRows(String orderBy, Boolean ascOrder, String filter, IDbCommand command);
  }
}
