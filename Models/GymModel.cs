/*
 * Serializes access to exercise, exercise-log and set-log storage through one ExerciseAccessor
 * built from the given RepStorage. Every public method awaits a lock handle and keeps it until its
 * awaited accessor call completes. Only one call at a time holds that lock. Set-log update and
 * removal skip invalid input before locking.
 */
using Domain;
using Storage.Accessors;
using Storage.Repositories.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Models {
	public class GymModel {
		ExerciseAccessor _accessor;
		/// <summary>
		/// Each method gets a handle by awaiting Lock() and releases it when its using block
		/// disposes that handle.
		/// </summary>
		AwaitLock _lock = AwaitLock.CreateGlobal();

		/// <summary>
		/// The accessor is created once here, and every later call goes through it.
		/// </summary>
		public GymModel(RepStorage storage) {
			_accessor = new ExerciseAccessor(
				storage.ExerciseRepo,
				storage.ExerciseLogRepo,
				storage.SetLogRepo
			);
		}

		public async Task<List<Exercise>> LoadAllAsync() {
			using (await _lock.Lock()) {
				// The accessor call is awaited inside the using block, so the lock is held until
				// the data has loaded, not only until the task is created.
				return await _accessor.GetAll();
			}
		}

		public async Task<List<ExerciseLookup>> LoadAllLookupsAsync() {
			using (await _lock.Lock()) {
				return await _accessor.GetExerciseLookups();
			}
		}

		public async Task SaveSetLogAsync( Guid exerciseLogId, SetLog setLog ) {
			using (await _lock.Lock()) {
				await _accessor.SaveSetLogAsync(exerciseLogId, setLog);
			}
		}

		public async Task UpdateSetLogAsync( SetLog setLog ) {
			// A null set log or one with an empty Id returns at once without taking the lock, so
			// it never reaches the accessor.
			if (setLog == null || setLog.Id == Guid.Empty) { return; }

			using (await _lock.Lock()) {
				await _accessor.UpdateSetLogAsync(setLog);
			}
		}

		public async Task RemoveSetLogAsync( SetLog setLog ) {
			// The same guard as in UpdateSetLogAsync applies, and only the Id is passed to the
			// accessor.
			if (setLog == null || setLog.Id == Guid.Empty) { return; }

			using (await _lock.Lock()) {
				await _accessor.RemoveSetLogAsync(setLog.Id);
			}
		}

		public async Task CreateExerciseLogAsync( Guid exerciseId, ExerciseLog exerciseLog ) {
			using (await _lock.Lock()) {
				await _accessor.SaveExerciseLogAsync(exerciseId, exerciseLog);
			}
		}

		public async Task ClearAllAsync() {
			using (await _lock.Lock()) {
				await _accessor.Clear();
			}
		}


		public async Task SaveExerciseAsync(Exercise exercise) {
			using (await _lock.Lock()) {
				await _accessor.SaveExerciseAsync(exercise);
			}
		}

		public async Task<List<ExerciseLog>> GetExerciseLogsAsync(Guid exerciseId) {
			using (await _lock.Lock()) {
				return await _accessor.GetExerciseLogsAsync(exerciseId);
			}
		}

		public async Task<Exercise> LoadExerciseByIdAsync(Guid exerciseId) {
			using (await _lock.Lock()) {
				return await _accessor.GetExerciseByIdAsync(exerciseId);
			}
		}

		public async Task RemoveExerciseAsync(Guid exerciseId) {
			using (await _lock.Lock()) {
				await _accessor.RemoveExerciseAsync(exerciseId);
			}
		}

		public async Task SaveExerciseDisplayNameAsync( Guid exerciseId, string displayName) {
			using (await _lock.Lock()) {
				await _accessor.UpdateExerciseDisplayNameAsync(exerciseId, displayName);
			}
		}
		
		public async Task<ExerciseLookup> LoadLookupAsync(Guid exerciseId) {
			using (await _lock.Lock()) {
				return await _accessor.GetExerciseLookup(exerciseId);
			}
		}
	}
}
